/*
 * Adds and reads leave reports through one entity context kept for each instance. New reports are
 * only staged by add and reach the database when save is called on that same instance. Reads
 * filter on the active flag, except the lookup by key.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Linq;

namespace Army_Management_System.Services
{
    public class Leave_Record_Services
    {
        Database1Entities db = new Database1Entities();
        public void add(Leave_Report leave)
        {
            db.Leave_Report.Add(leave);
        }
        public Leave_Report find(int id)
        {
            // Key lookup ignores the active flag, so inactive reports come back too; an unknown id
            // gives null.
            return db.Leave_Report.Find(id);
        }
        public List<Leave_Report> listOfAllLeaveReports()
        {
            return (from x in db.Leave_Report where x.Is_Active == Constants.Active select x).ToList();
        }
        public Leave_Report findBySoldier(int id)
        {
            // Null when the soldier has no active report; among several, the first depends on
            // database order.
            return db.Leave_Report.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).FirstOrDefault();
        }
        public List<Leave_Report> listOfAllLeaveReportBySoldier(int id)
        {
            return (from x in db.Leave_Report where x.Soldier_Id == id && x.Is_Active == Constants.Active select x).ToList();
        }
        public void save()
        {
            db.SaveChanges();
        }
    }
}
