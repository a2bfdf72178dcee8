/*
 * Stores and reads hospital admission records through one entity context held for each instance.
 * add only stages a new row in that context; the row is written only when save runs on the same
 * instance, and save commits every pending change together.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Army_Management_System.Services
{
    public class Hospital_Admission_Services
    {
        Database1Entities db = new Database1Entities();
        public void add(Hospital_Admission hospital)
        {
            db.Hospital_Admission.Add(hospital);
        }
        public Hospital_Admission find(int id)
        {
            // Looks up by primary key without checking the active flag, so an inactive admission
            // is returned too; an unknown id gives null.
            return db.Hospital_Admission.Find(id);
        }
        public List<Hospital_Admission> listOfAllHospitals()
        {
            return (from x in db.Hospital_Admission where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Hospital_Admission> listOfAllHospitalsBySoldier(int id)
        {
            return (from x in db.Hospital_Admission where x.Soldier_Id == id && x.Is_Active == Constants.Active select x).ToList();
        }
        public Hospital_Admission findbySoldier(int id)
        {
            // Gives null when the soldier has no active admission; with several, which one comes
            // first depends on database order.
            return db.Hospital_Admission.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).FirstOrDefault();
        }
        public void save()
        {
            db.SaveChanges();
        }
    }
}
