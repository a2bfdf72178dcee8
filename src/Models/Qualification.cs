/*
 * Joins an employee to one qualification name, so an employee can hold many qualifications and one
 * name can be shared by many employees.
 */
using System;

namespace Army_Management_System.Models
{
    public class Qualification
    {
        public int Id { get; set; }
        /// <summary>
        /// Matches the Id of the Qualification_Names record.
        /// </summary>
        public int Qual_Name_Id { get; set; }
        public int Employee_Id { get; set; }
        public int Is_Active { get; set; }
        public DateTime Created_At { get; set; }
        public DateTime Updated_At { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual Qualification_Names Qualification_Names { get; set; }
    }
}
