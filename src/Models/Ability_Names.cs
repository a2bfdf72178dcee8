/*
 * Lookup row for an ability that courses reference through Ability_Id. The constructor sets
 * Courses to an empty set, so rows can be added to it before saving.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Ability_Names
    {
        public Ability_Names()
        {
            this.Courses = new HashSet<Course>();
        }
    
        public int Id { get; set; }
        public string Ability_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Course> Courses { get; set; }
    }
}
