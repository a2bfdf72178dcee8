/*
 * Records a soldier's leave from From_Date to To_Date, with the day count stored separately in
 * Days. Last_Leave is the only nullable field, so a row may lack it.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class Leave_Report
    {
        public int Id { get; set; }
        public Nullable<int> Last_Leave { get; set; }
        public System.DateTime From_Date { get; set; }
        public System.DateTime To_Date { get; set; }
        public int Days { get; set; }
        public int Soldier_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual Soldier Soldier { get; set; }
    }
}
