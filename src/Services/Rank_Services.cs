/*
 * Rank names are read and staged through an Entity Framework context belonging to each instance.
 * add only queues an insert, which reaches the database when save is called on the same instance.
 * The list method returns only rows whose Is_Active equals the active constant.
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
    public class Rank_Services
    {
        private Database1Entities db = new Database1Entities();

        public void add(Rank_Names rank)
        {
            db.Rank_Names.Add(rank);
            
        }

        public Rank_Names find(int id)
        {
            return db.Rank_Names.Find(id);
        }


        public List<Rank_Names> listOfRankNames()
        {
            return db.Rank_Names.Where(x => x.Is_Active == Constants.Active).ToList();
        }

        public void save()
        {

            db.SaveChanges();
        }       
                
    }
}
