/*
 * Lookup row naming a sport. Its Sports collection lists the Sport rows whose Sport_Name_Id
 * matches, and it starts empty.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class Sport_Names
    {
        public Sport_Names()
        {
            this.Sports = new HashSet<Sport>();
        }
    
        public int Id { get; set; }
        public string Sport_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<Sport> Sports { get; set; }
    }
}
