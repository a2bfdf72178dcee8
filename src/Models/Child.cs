/*
 * Records how many sons and daughters an employee has with one wife, linking Employee and Wife
 * through Employee_Id and Wive_Id.
 */
using System;

namespace Army_Management_System.Models
{
    public class Child
    {
        public int Id { get; set; }
        /// <summary>
        /// The counts are decimal rather than int, so nothing here limits them to whole numbers.
        /// </summary>
        public decimal No_of_Sons { get; set; }
        public decimal No_of_Daughters { get; set; }
        public int Employee_Id { get; set; }
        public int Wive_Id { get; set; }
        public int Is_Active { get; set; }
        public DateTime Created_At { get; set; }
        public DateTime Updated_At { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual Wife Wife { get; set; }
    }
}
