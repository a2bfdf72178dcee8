/*
 * Holds one yearly ACR row for a soldier. ACR_Performance_Name_Id links it to a performance name
 * and Soldier_Id links it to the soldier. The virtual properties let Entity Framework load those
 * related rows.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class ACR
    {
        public int Id { get; set; }
        public string ACR_Year { get; set; }
        public int ACR_Performance_Name_Id { get; set; }
        public int Soldier_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual ACR_Performance_Names ACR_Performance_Names { get; set; }
        public virtual Soldier Soldier { get; set; }
    }
}
