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
            Wife x = db.Wives.Find(id);
            return x;
        }


        public List<Wife> listOfAllWives()
        {
            List<Wife> fc = db.Wives.Where(x => x.Is_Active == Constants.Active).ToList();

            return fc;
        }
        public List<Wife_Number> listOfAllWifeNumber()
        {
            List<Wife_Number> fc = db.Wife_Number.Where(x => x.Is_Active == Constants.Active).ToList();

            return fc;
        }
        public List<Wife> listOfAllWivesBySoldier(int id)
        {
            List<Wife> fc = db.Wives.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).ToList();

            return fc;
        }
        public void save()
        {

            db.SaveChanges();
        }       
                
    }
}
