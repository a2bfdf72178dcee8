/*
 * Joins a soldier to a sport name, one row per soldier and sport. Sport_Name_Id points at
 * Sport_Names and Soldier_Id points at the soldier.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class Sport
    {
        public int Id { get; set; }
        public int Sport_Name_Id { get; set; }
        public int Soldier_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual Soldier Soldier { get; set; }
        public virtual Sport_Names Sport_Names { get; set; }
    }
}
