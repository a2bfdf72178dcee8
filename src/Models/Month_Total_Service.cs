/*
 * Standalone lookup row holding a month name. No entity here references it.
 */
namespace Army_Management_System.Models
{
    public partial class Month_Total_Service
    {
        public int Id { get; set; }
        public string Month_Name { get; set; }
        public int Is_Active { get; set; }
    }
}
