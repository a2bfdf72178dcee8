/*
 * Lookup row holding a height as text in Height_Name. Soldiers reference it through Height_Id, and
 * the Soldiers collection lists them.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Height
    {
        public Height()
        {
            this.Soldiers = new HashSet<Soldier>();
        }
    
        public int Id { get; set; }
        public string Height_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Soldier> Soldiers { get; set; }
    }
}
