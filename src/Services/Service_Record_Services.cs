/*
 * Adds and reads service records through one entity context created with each instance. add only
 * stages a record; save on the same instance writes every staged change in one call. The list and
 * per-soldier reads return only active rows, while find does not filter by activity.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Army_Management_System.Services
{
    public class Service_Record_Services
    {
        Database1Entities db = new Database1Entities();
        public void add(Services_Record previous)
        {
            db.Services_Record.Add(previous);
        }
        public Services_Record find(int id)
        {
            // Primary-key lookup with no active check; it gives null for an id that matches no
            // record.
            return db.Services_Record.Find(id);
        }
        public List<Services_Record> listOfAllPreviousServiceRecord()
        {
            return (from x in db.Services_Record where x.Is_Active == Constants.Active select x).ToList();
        }
        public Services_Record findBySoldier(int id)
        {
            // Null when the soldier has no active record; if several exist, database order decides
            // which comes first.
            return db.Services_Record.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).FirstOrDefault();
        }

        public List<Services_Record> listOfAllPreviousServiceRecordBySoldier(int id)
        {
            return (from x in db.Services_Record where x.Soldier_Id == id && x.Is_Active == Constants.Active select x).ToList();
        }
        public void save()
        {
            db.SaveChanges();
        }
    }
}
