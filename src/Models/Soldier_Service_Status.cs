/*
 * Lookup row naming a service status, referenced by Soldier.Soldier_Service_Status_Id. Soldiers
 * starts as an empty set, so new instances never return null for it.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Soldier_Service_Status
    {
        public Soldier_Service_Status()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Service_Status_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
