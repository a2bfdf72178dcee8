/*
 * Records one posting of a soldier, giving its location and unit between From_Date and To_Date.
 * Soldier_Id ties the row to its soldier, and Is_Active holds its active flag.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class Services_Record
    {
        public int Id { get; set; }
        public string Location { get; set; }
        public string Unit { get; set; }
        public System.DateTime From_Date { get; set; }
        public System.DateTime To_Date { get; set; }
        public int Soldier_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual Soldier Soldier { get; set; }
    }
}
