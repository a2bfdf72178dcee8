/*
 * Lookup of qualification names, each keeping the Qualification links that use it.
 */
using System.Collections.Generic;

namespace Army_Management_System.Models
{
    public class Qualification_Names
    {
        public Qualification_Names()
        {
            // Empty set, so links can be added at once.
            Qualifications = new HashSet<Qualification>();
        }

        public int Id { get; set; }
        public string Qual_Name { get; set; }
        public int Is_Active { get; set; }

        public virtual ICollection<Qualification> Qualifications { get; set; }
    }
}
