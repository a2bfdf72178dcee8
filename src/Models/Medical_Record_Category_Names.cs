/*
 * Lookup row for a medical record category. Its Hospital_Admission collection holds the admissions
 * whose Medical_Record_Category_Id matches, and it starts empty on new instances.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Medical_Record_Category_Names
    {
        public Medical_Record_Category_Names()
        {
            this.Hospital_Admission = new HashSet<Hospital_Admission>();
        }
    
        public int Id { get; set; }
        public string Record_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Hospital_Admission> Hospital_Admission { get; set; }
    }
}
