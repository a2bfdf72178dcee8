/*
 * Lookup row for a class composition, referenced by Soldier.Class_Composition_Id. Its name
 * property is spelled Compostion_Name, and queries and views must use that spelling.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Class_Composition_Names
    {
        public Class_Composition_Names()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Compostion_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
