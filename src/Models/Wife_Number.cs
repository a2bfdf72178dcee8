/*
 * Lookup row whose No_of_Wife integer gives a wife count. Soldiers reference it through
 * Wives_No_Id, not through a field named after this class.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Wife_Number
    {
        public Wife_Number()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public int No_of_Wife { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
