/*
 * Wraps a private Entity Framework context for ACR rows. add only stages a new row, and save
 * writes everything staged, so both calls must go through the same instance. The list and
 * by-soldier methods return only rows whose Is_Active equals Constants.Active.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Army_Management_System.Services
{
    public class ACRs_Services
    {
        private Database1Entities db = new Database1Entities();

        public void add(ACR acr)
        {
            db.ACRs.Add(acr);
        }

        public Models.ACR find(int id)
        {
            // Find looks up the primary key without the active filter and returns null when no row
            // has that id.
            return db.ACRs.Find(id);
        }

        public List<Models.ACR> listOfAllACRs()
        {
            return db.ACRs.Where(x => x.Is_Active == Constants.Active).ToList();
        }

        public Models.ACR findBySoldier(int id)
        {
            // When a soldier has several active ACRs, the query sets no ordering, so which one
            // comes back is unspecified. When there are none, the result is null.
            return db.ACRs.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).FirstOrDefault();
        }

        public List<Models.ACR> listOfAllACRsBySoldier(int id)
        {
            return db.ACRs.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).ToList();
        }

        public void save()
        {
            db.SaveChanges();
        }
    }
}
