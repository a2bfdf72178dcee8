/*
 * Loads the rows for selection lists from one entity context. Each method keeps only rows whose
 * active flag equals Constants.Active. Each query runs at once through ToList, so callers get an
 * in-memory list, which is empty when no active rows match, rather than a deferred query. Most
 * methods read a whole lookup table; the last one instead narrows a soldier's sport entries by
 * soldier id.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Army_Management_System.Services
{
    public class Dropdown_Lists_Services
    {
        /// <summary>
        /// Created once for each service instance and shared by every query below, so all returned
        /// entities are tracked by this same context.
        /// </summary>
        Database1Entities db = new Database1Entities();
        public List<Rank_Names> listOfAllRank()
        {
            // The query provider turns the Where clause into SQL, so inactive rows are filtered in
            // the database and never reach the list.
            return (from x in db.Rank_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Trade_Names> listOfAllTrade()
        {
            return (from x in db.Trade_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Class_Composition_Names> listOfClassComposition()
        {
            return (from x in db.Class_Composition_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Blood_Group_Names> listOfBloodGroup()
        {
            // This table names its flag IS_Active, but the rule is the same as in the other lists:
            // only rows equal to Constants.Active are returned.
            return (from x in db.Blood_Group_Names where x.IS_Active == Constants.Active select x).ToList();
        }
        public List<Military_Qualification_Names> listOfMilitaryQualification()
        {
            return (from x in db.Military_Qualification_Names where x.Is_Active == Constants.Active select x).ToList();
        }

        public List<Civil_Qualification_Names> listOfCivilQualification()
        {
            return (from x in db.Civil_Qualification_Names where x.Is_Active == Constants.Active select x).ToList();
        }

        public List<Sport_Names> listOfSportNames()
        {
            return (from x in db.Sport_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Medical_Record_Category_Names> listOfMedicalCategoryNames()
        {
            return (from x in db.Medical_Record_Category_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Grading_Names> listOfCoursesGradingNames()
        {
            return (from x in db.Grading_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Ability_Names> listOfCoursesAbilityNames()
        {
            return (from x in db.Ability_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<ACR_Performance_Names> listOfACRsPerformanceNames()
        {
            return (from x in db.ACR_Performance_Names where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Soldier_Service_Status> listOfSoldierServiceStatusNames()
        {
            return (from x in db.Soldier_Service_Status where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Height> listOfHeights()
        {
            return (from x in db.Heights where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Weight> listOfWeights()
        {
            return (from x in db.Weights where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Marital_Status> listOfMaritalStatus()
        {
            return (from x in db.Marital_Status where x.Is_Active == Constants.Active select x).ToList();
        }
        public List<Month_Total_Service> listOfMonths()
        {
            return (from x in db.Month_Total_Service where x.Is_Active == Constants.Active select x).ToList();
        }
        /// <summary>
        /// Unlike the lookup lists, this one takes a soldier id and returns only that soldier's
        /// active sport entries; an id with no such rows gives an empty list, not null.
        /// </summary>
        public List<Sport> listOfSportsBySoldier(int id)
        {
            return (from y in db.Sports where y.Soldier_Id == id && y.Is_Active == Constants.Active select y).ToList();
         }
    }
}
