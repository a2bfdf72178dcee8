/*
 * Lookup row for a blood group, referenced by Soldier.Blood_Group_Id. Its active flag is spelled
 * IS_Active, unlike the Is_Active used by the other entities.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Blood_Group_Names
    {
        public Blood_Group_Names()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Blood_Group_Name { get; set; }
        public int IS_Active { get; set; }
    
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
