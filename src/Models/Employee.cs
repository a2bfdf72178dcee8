/*
 * Holds one person's service record: identity, physical data, key dates, home address and
 * red-entry status. It also carries foreign keys to lookup records and collections of dependent
 * records, such as Child and Qualification, whose Employee_Id points back here. Each of the six
 * int keys, from ACR_Id to Admin_Id, pairs with a navigation property of the matching type.
 */
using System;
using System.Collections.Generic;

namespace Army_Management_System.Models
{
    public class Employee
    {
        public Employee()
        {
            // All eight collections start empty, so a new employee can take children, courses and
            // other records before anything is loaded, with no null checks.
            Children = new HashSet<Child>();
            Courses = new HashSet<Course>();
            Hospital_Admission = new HashSet<Hospital_Admission>();
            Leave_Report = new HashSet<Leave_Report>();
            Qualifications = new HashSet<Qualification>();
            Services_Record = new HashSet<Services_Record>();
            Wives = new HashSet<Wife>();
            Sports = new HashSet<Sport>();
        }

        public int Id { get; set; }
        public string Person_Number { get; set; }
        public string Name { get; set; }
        public string Complexion { get; set; }
        /// <summary>
        /// Stored as int rather than bool, like Red_Entry_Status and Is_Active, so callers must
        /// agree on which numbers mean yes.
        /// </summary>
        public int Beard { get; set; }
        public decimal Height { get; set; }
        public decimal Weight { get; set; }
        public string Demography { get; set; }
        public DateTime Date_Enrollment { get; set; }
        public DateTime Date_Present_Rank { get; set; }
        public DateTime Date_SOD { get; set; }
        public string CNIC { get; set; }
        public string Caste { get; set; }
        public string Sect { get; set; }
        /// <summary>
        /// This stored count is kept apart from the Wives collection, so the two can differ unless
        /// callers update both.
        /// </summary>
        public decimal Wives_No { get; set; }
        public int Red_Entry_Status { get; set; }
        public string Red_Entry_Reason { get; set; }
        public string Village { get; set; }
        public string P_O { get; set; }
        public string Thana { get; set; }
        public string Tehsil { get; set; }
        public string District { get; set; }
        /// <summary>
        /// These keys are non-nullable ints, so every employee must carry a value for each of them.
        /// </summary>
        public int ACR_Id { get; set; }
        public int ACR_Performance_Id { get; set; }
        public int Rank_Id { get; set; }
        public int Trade_Id { get; set; }
        public int Blood_Group_Id { get; set; }
        public int Admin_Id { get; set; }
        public int Is_Active { get; set; }
        public DateTime Created_At { get; set; }
        public DateTime Updated_At { get; set; }

        public virtual ACR_Names ACR_Names { get; set; }
        public virtual ACR_Performance_Names ACR_Performance_Names { get; set; }
        public virtual Admin Admin { get; set; }
        public virtual Blood_Group_Names Blood_Group_Names { get; set; }
        public virtual ICollection<Child> Children { get; set; }
        public virtual ICollection<Course> Courses { get; set; }
        public virtual Rank_Names Rank_Names { get; set; }
        public virtual Trade_Names Trade_Names { get; set; }
        public virtual ICollection<Hospital_Admission> Hospital_Admission { get; set; }
        public virtual ICollection<Leave_Report> Leave_Report { get; set; }
        public virtual ICollection<Qualification> Qualifications { get; set; }
        public virtual ICollection<Services_Record> Services_Record { get; set; }
        public virtual ICollection<Wife> Wives { get; set; }
        public virtual ICollection<Sport> Sports { get; set; }
    }
}
