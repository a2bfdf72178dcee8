/*
 * Records one hospital stay for a soldier between From_Date and To_Date, with the disease as text
 * and a category through Medical_Record_Category_Id. Both dates are non-nullable DateTime, so
 * every row carries them.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class Hospital_Admission
    {
        public int Id { get; set; }
        public string Hospital_Admission_Name { get; set; }
        public System.DateTime From_Date { get; set; }
        public System.DateTime To_Date { get; set; }
        public string Disease { get; set; }
        public int Soldier_Id { get; set; }
        public int Medical_Record_Category_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual Medical_Record_Category_Names Medical_Record_Category_Names { get; set; }
        public virtual Soldier Soldier { get; set; }
    }
}
