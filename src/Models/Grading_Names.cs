/*
 * Lookup row for a course grade, referenced by Course.Grade_Id. The constructor fills Courses with
 * an empty set, so it is never null on new instances.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Grading_Names
    {
        public Grading_Names()
        {
            this.Courses = new HashSet<Course>();
        }
    
        public int Id { get; set; }
        public string Grade_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Course> Courses { get; set; }
    }
}
