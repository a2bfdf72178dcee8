/*
 * Lookup row for a rank, shared by admins and soldiers through their Rank_Id. HomeController reads
 * Rank_Name through Admin.Rank_Names at login, and both collections start empty.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Rank_Names
    {
        public Rank_Names()
        {
            this.Admins = new HashSet<Admin>();
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Rank_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Admin> Admins { get; set; }
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
