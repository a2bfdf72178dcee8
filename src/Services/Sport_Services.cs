/*
 * Sport records go through an Entity Framework context owned by each instance. add queues an
 * insert that is written only by a later save on the same instance, and find looks up a row by
 * key. The list method keeps only rows flagged active.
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
    public class Sport_Services
    {
        private Database1Entities db = new Database1Entities();

        public void add(Sport sport)
        {
            db.Sports.Add(sport);         
        }

        public Sport find(int id)
        {
            return db.Sports.Find(id);
        }


        public List<Sport> listOfAllSports() {
            return db.Sports.Where(x => x.Is_Active == Constants.Active).ToList();
        }

          public void save()
        {

            db.SaveChanges();
        }       
                
    }
}
