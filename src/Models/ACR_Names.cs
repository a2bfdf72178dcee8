/*
 * Models one ACR record and the employees that point to it.
 */
using System.Collections.Generic;

namespace Army_Management_System.Models
{
    public class ACR_Names
    {
        public ACR_Names()
        {
            // Starts as an empty set, not null, so employees can be added at once.
            Employees = new HashSet<Employee>();
        }

        public int Id { get; set; }
        public string ACR_Year { get; set; }
        public int Is_Active { get; set; }

        public virtual ICollection<Employee> Employees { get; set; }
    }
}
