/*
 * Describes an administrator account: login name and password, contact details, a rank through
 * Rank_Id, a type string, four soldier permission ints and a picture stored as raw bytes.
 * HomeController copies most of these into Session after a successful login. Soldiers holds the
 * soldiers whose Admin_Id points at this admin.
 */
namespace Army_Management_System.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Admin
    {
        public Admin()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Passwod { get; set; }
        public string Email { get; set; }
        public string CNIC { get; set; }
        public string Phone_No { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public int Rank_Id { get; set; }
        public string Type { get; set; }
        public int Permission_Add_Soldier { get; set; }
        public int Permission_Edit_Soldier { get; set; }
        public int Permission_Delete_Soldier { get; set; }
        public int Permission_View_Soldier { get; set; }
        /// <summary>
        /// Converted to a base64 data URI at login, so any admin who signs in needs a non-null
        /// value here.
        /// </summary>
        public Byte[] Image { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
        public int Is_Active { get; set; }
    
        public virtual Rank_Names Rank_Names { get; set; }
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
