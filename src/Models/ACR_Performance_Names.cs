/*
 * Lookup row naming an ACR performance value. ACRs holds the ACR rows that reference it and starts
 * empty, so it is never null on new instances.
 */
namespace Army_Management_System.Models
{
    using System.Collections.Generic;
    
    public partial class ACR_Performance_Names
    {
        public ACR_Performance_Names()
        {
            this.ACRs = new HashSet<ACR>();
        }
    
        public int Id { get; set; }
        public string Performance_Name { get; set; }
        public int Is_Active { get; set; }
    
        public virtual ICollection<ACR> ACRs { get; set; }
    }
}
