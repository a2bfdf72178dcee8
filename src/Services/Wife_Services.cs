/*
 * Wife records and wife-number entries are read through an Entity Framework context belonging to
 * each instance. Every list method keeps only rows flagged active. add only stages an insert, and
 * save on the same instance commits it.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Army_Management_System.Services
{
    public class Wife_Services
    {
        private Database1Entities db = new Database1Entities();

        public void add(Wife wife)
        {
            db.Wives.Add(wife);
        }

        public Wife find(int id)
        {
            return db.Wives.Find(id);
        }


        public List<Wife> listOfAllWives()
        {
            return db.Wives.Where(x => x.Is_Active == Constants.Active).ToList();
        }
        public List<Wife_Number> listOfAllWifeNumber()
        {
            return db.Wife_Number.Where(x => x.Is_Active == Constants.Active).ToList();
        }
        /// <summary>
        /// Filters on both the soldier id and the active flag, so a soldier with no active wives
        /// gets an empty list, not null.
        /// </summary>
        public List<Wife> listOfAllWivesBySoldier(int id)
        {
            return db.Wives.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).ToList();
        }
        public void save()
        {

            db.SaveChanges();
        }       
                
    }
}
