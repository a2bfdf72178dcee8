/*
 * One wife of a soldier, named in Wife_Name and tied to the soldier through Soldier_Id. A soldier
 * can have several such rows.
 */
namespace Army_Management_System.Models
{
    using System;
    
    public partial class Wife
    {
        public int Id { get; set; }
        public string Wife_Name { get; set; }
        public int Soldier_Id { get; set; }
        public int Is_Active { get; set; }
        public System.DateTime Created_At { get; set; }
        public System.DateTime Updated_At { get; set; }
    
        public virtual Soldier Soldier { get; set; }
    }
}
