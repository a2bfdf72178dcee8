/*
 * Lookup row for a civil qualification, referenced by Soldier.Civil_Qualification_Id. Soldiers
 * starts as an empty set, so new instances never hold null.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Civil_Qualification_Names
    {
        public Civil_Qualification_Names()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Civil_Qual_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
