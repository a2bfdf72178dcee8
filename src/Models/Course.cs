/*
 * Records one course a soldier took: Grade_Id gives its grade, Ability_Id its ability and
 * Soldier_Id its owner. Courses_Services returns only rows whose Is_Active equals
 * Constants.Active.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class Course
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Grade_Id { get; set; }
        public int Ability_Id { get; set; }
        public int Soldier_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual Ability_Names Ability_Names { get; set; }
        public virtual Grading_Names Grading_Names { get; set; }
        public virtual Soldier Soldier { get; set; }
    }
}
