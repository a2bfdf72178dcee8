/*
 * Central record for one soldier. It holds identity and address fields, the enrolment,
 * present-rank and SOD dates, and int ids pointing at the lookup tables for rank, trade, blood
 * group, marital status, qualifications, class composition, service status, height, weight and
 * wife count. Admin_Id names the admin who owns the record. The virtual collections hold its ACRs,
 * courses, hospital admissions, leave reports, service records, sports and wives, and each of
 * those child rows points back through Soldier_Id.
 */
namespace Army_Management_System.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Soldier
    {
        /// <summary>
        /// Each child collection starts as an empty HashSet, so code can add ACRs, courses or wives
        /// to a new soldier before it is saved, with no null check.
        /// </summary>
        public Soldier()
        {
            this.ACRs = new HashSet<ACR>();
            this.Courses = new HashSet<Course>();
            this.Hospital_Admission = new HashSet<Hospital_Admission>();
            this.Leave_Report = new HashSet<Leave_Report>();
            this.Services_Record = new HashSet<Services_Record>();
            this.Sports = new HashSet<Sport>();
            this.Wives = new HashSet<Wife>();
        }
    
        public int Id { get; set; }
        public string Person_Number { get; set; }
        public string Name { get; set; }
        public int Beard { get; set; }
        public string Complexion { get; set; }
        public System.DateTime Date_Enrollment { get; set; }
        public System.DateTime Date_Present_Rank { get; set; }
        public System.DateTime Date_SOD { get; set; }
        public string CNIC { get; set; }
        public string Caste { get; set; }
        public string Sect { get; set; }
        public int Red_Entry_Status { get; set; }
        public string Red_Entry_Reason { get; set; }
        public string Village { get; set; }
        public string P_O { get; set; }
        public string Thana { get; set; }
        public string Tehsil { get; set; }
        public string District { get; set; }
        /// <summary>
        /// Each lookup id here is a non-nullable int, so every soldier carries a value for each
        /// one. The matching virtual property further down loads the referenced row.
        /// </summary>
        public int Rank_Id { get; set; }
        public int Trade_Id { get; set; }
        public int Blood_Group_Id { get; set; }
        public int Marital_Status_Id { get; set; }
        public int Military_Qualification_Id { get; set; }
        public int Civil_Qualification_Id { get; set; }
        public int Class_Composition_Id { get; set; }
        public int Soldier_Service_Status_Id { get; set; }
        public int Height_Id { get; set; }
        public int Weight_Id { get; set; }
        public int Admin_Id { get; set; }
        /// <summary>
        /// Links to Wife_Number, whose No_of_Wife holds a count. The individual wives live in the
        /// Wives collection instead.
        /// </summary>
        public int Wives_No_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
        public int No_of_Sons { get; set; }
        public int No_of_Daughters { get; set; }
        /// <summary>
        /// Service length is stored as three separate integers and is not computed from the dates
        /// anywhere in this class.
        /// </summary>
        public int Service_Years { get; set; }
        public int Service_Months { get; set; }
        public int Service_Days { get; set; }
        public System.DateTime Present_Soldier_Service_Date { get; set; }
        public string Present_Soldier_Service_Location { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Raw picture bytes, stored the same way as Admin.Image.
        /// </summary>
        public byte[] Soldier_Image { get; set; }
        public System.DateTime Present_Soldier_Service_To_Date { get; set; }
        public int On_Leave_Soldier { get; set; }
    
        public virtual ICollection<ACR> ACRs { get; set; }
        public virtual Admin Admin { get; set; }
        public virtual Blood_Group_Names Blood_Group_Names { get; set; }
        public virtual Civil_Qualification_Names Civil_Qualification_Names { get; set; }
        public virtual Class_Composition_Names Class_Composition_Names { get; set; }
        public virtual ICollection<Course> Courses { get; set; }
        public virtual Height Height { get; set; }
        public virtual ICollection<Hospital_Admission> Hospital_Admission { get; set; }
        public virtual ICollection<Leave_Report> Leave_Report { get; set; }
        public virtual Marital_Status Marital_Status { get; set; }
        public virtual Military_Qualification_Names Military_Qualification_Names { get; set; }
        public virtual Rank_Names Rank_Names { get; set; }
        public virtual ICollection<Services_Record> Services_Record { get; set; }
        public virtual Trade_Names Trade_Names { get; set; }
        public virtual Soldier_Service_Status Soldier_Service_Status { get; set; }
        public virtual Weight Weight { get; set; }
        public virtual Wife_Number Wife_Number { get; set; }
        public virtual ICollection<Sport> Sports { get; set; }
        public virtual ICollection<Wife> Wives { get; set; }
    }
}
