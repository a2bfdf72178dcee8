/*
 * Serves the web pages for soldier records: blank and filled forms, creating and editing a
 * soldier, switching a soldier between active and inactive, a filtered search, and many status
 * lists. Each action reads or writes through one of the service objects held in the fields.
 * Results reach the view either as the model or through ViewBag entries that feed dropdowns and
 * the soldier's related records. Writes take the acting admin's id from Session["admin_id"] and
 * pass the raw form fields and uploaded image to the soldier service, which maps them onto the
 * entity. After a successful write the browser is redirected to a list or form page.
 */
using Army_Management_System.Models;
using System.Collections.Generic;
using Army_Management_System.Utils;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using System;
using Army_Management_System.Services;
using Army_Management_System.AppConstants;
using System.Data.Entity.Validation;
using Army_Management_System.SessionManagement;

namespace Army_Management_System.Controllers
{
    /// <summary>
    /// Placed on the class, so this attribute applies to every action below, not just the ones that
    /// touch the session.
    /// </summary>
    [SessionManagment]
    public class SoldierController : Controller
    {
        /// <summary>
        /// Each service is created together with the controller, and ASP.NET MVC builds a new
        /// controller for each request, so these instances are not shared between requests.
        /// </summary>
        private Soldier_Services soldier_service = new Soldier_Services();
        private Wife_Services wife_service = new Wife_Services();
       private Hospital_Admission_Services hospital_service = new Hospital_Admission_Services();
       private Courses_Services courses_service = new Courses_Services();
       private Service_Record_Services previous_record_service = new Service_Record_Services();
        private ACRs_Services acr_service = new ACRs_Services();
        private Leave_Record_Services leave_record_service = new Leave_Record_Services();
        private Dropdown_Lists_Services dropdown_service = new Dropdown_Lists_Services();
        private Sport_Services sport_service = new Sport_Services();
        // GET: Soldier

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Soldier_Form_Data()
        {
            // These ViewBag keys are what the form's dropdowns read. Profile_Soldier, Edit_Soldier
            // and Search_Soldier fill the same set of keys, so a key added here but not in those
            // actions will be missing from their views.
            ViewBag.Rank = dropdown_service.listOfAllRank();
            ViewBag.Trade = dropdown_service.listOfAllTrade();
            ViewBag.Class_Composition = dropdown_service.listOfClassComposition();
            ViewBag.Blood_Group = dropdown_service.listOfBloodGroup();
            ViewBag.Military_Qualification = dropdown_service.listOfMilitaryQualification();
            ViewBag.Civil_Qualification = dropdown_service.listOfCivilQualification();
            ViewBag.Sport_Names = dropdown_service.listOfSportNames();
            ViewBag.Medical_Category_Names = dropdown_service.listOfMedicalCategoryNames();
            ViewBag.Grading_Names = dropdown_service.listOfCoursesGradingNames();
            ViewBag.Courses_Ability = dropdown_service.listOfCoursesAbilityNames();
            ViewBag.ACR_Grade = dropdown_service.listOfACRsPerformanceNames();
            ViewBag.Soldier_Status = dropdown_service.listOfSoldierServiceStatusNames();
            ViewBag.Height = dropdown_service.listOfHeights();
            // Unlike the other lookups, the wife numbers come from the wife service rather than
            // the dropdown service.
            ViewBag.Wife_Number = wife_service.listOfAllWifeNumber();
            ViewBag.Weight = dropdown_service.listOfWeights();
            ViewBag.Marital_Status = dropdown_service.listOfMaritalStatus();
            ViewBag.Months = dropdown_service.listOfMonths();
            return View();
        }

        public ActionResult Create_Soldier()
        {

            return View();

        }

        /// <summary>
        /// Receives the whole form as a FormCollection instead of a bound model, so field names and
        /// parsing are handled inside Create_Soldier_Service.
        /// </summary>
        [HttpPost]
        public ActionResult Create_Soldier(FormCollection collection, HttpPostedFileBase image)
        {
            try
            {
                // The unboxing cast throws before anything is written if the session has no
                // admin_id or holds a non-int value.
                int admin_id = (int)Session["admin_id"];
                // An empty Soldier is passed in, and the service fills it from the form and the
                // image.
                Soldier soldier = new Soldier();
              
               soldier_service.Create_Soldier_Service(collection, image, soldier, admin_id);
             

                // Redirecting after the post makes the browser issue a fresh GET of the blank
                // form, so refreshing the page does not post the same soldier again.
                return RedirectToAction("Soldier_Form_Data");
            }


                catch (DbEntityValidationException ex)
            {
                // Only entity validation failures are caught, and any other exception propagates.
                // Each failing property is traced with its entity type and error message.
                foreach (var eve in ex.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        System.Diagnostics.Trace.TraceInformation(
                            "Class: {0}, Property: {1}, Error: {2}",
                            eve.Entry.Entity.GetType().FullName,
                            ve.PropertyName,
                            ve.ErrorMessage);
                    }
                }
                // Returns the Create_Soldier view with no model. The traced errors are not added
                // to ModelState.
                return View();
            }
        }
        

        /// <summary>
        /// Loads the same dropdowns as the blank form, plus every kind of record attached to
        /// soldier id.
        /// </summary>
        public ActionResult Profile_Soldier(int id)
        {
            ViewBag.Rank = dropdown_service.listOfAllRank();
            ViewBag.Trade = dropdown_service.listOfAllTrade();
            ViewBag.Class_Composition = dropdown_service.listOfClassComposition();
            ViewBag.Blood_Group = dropdown_service.listOfBloodGroup();
            ViewBag.Military_Qualification = dropdown_service.listOfMilitaryQualification();
            ViewBag.Civil_Qualification = dropdown_service.listOfCivilQualification();
            ViewBag.Sport_Names = dropdown_service.listOfSportNames();
            ViewBag.Medical_Category_Names = dropdown_service.listOfMedicalCategoryNames();
            ViewBag.Grading_Names = dropdown_service.listOfCoursesGradingNames();
            ViewBag.Courses_Ability = dropdown_service.listOfCoursesAbilityNames();
            ViewBag.ACR_Grade = dropdown_service.listOfACRsPerformanceNames();
            ViewBag.Soldier_Status = dropdown_service.listOfSoldierServiceStatusNames();
            ViewBag.Height = dropdown_service.listOfHeights();
            ViewBag.Weight = dropdown_service.listOfWeights();
            ViewBag.Marital_Status = dropdown_service.listOfMaritalStatus();
            ViewBag.Months = dropdown_service.listOfMonths();
            ViewBag.Wife_Number = wife_service.listOfAllWifeNumber();
            // The _list keys come from listOf... calls and the _obj keys from find... calls for
            // the same soldier, so a section of the view can use either form.
            ViewBag.wifes_obj = wife_service.listOfAllWivesBySoldier(id);
            ViewBag.Sports_list = dropdown_service.listOfSportsBySoldier(id);
            ViewBag.hospital_list = hospital_service.listOfAllHospitalsBySoldier(id);
            ViewBag.hospital_obj = hospital_service.findbySoldier(id);
           ViewBag.Courses_list = courses_service.listOfAllCoursesBySoldier(id);
            ViewBag.Courses_obj = courses_service.findBySoldier(id);
            ViewBag.Previous_record_list = previous_record_service.listOfAllPreviousServiceRecordBySoldier(id);
            ViewBag.ACRs_list = acr_service.listOfAllACRsBySoldier(id);
            ViewBag.ACRs_obj = acr_service.findBySoldier(id);
            ViewBag.Leave_Record_list = leave_record_service.listOfAllLeaveReportBySoldier(id);
            // The soldier is the view's model. Its related records are looked up separately by the
            // same id above.
            Soldier soldier = soldier_service.find(id);
            return View(soldier);
        }

        public ActionResult List_Deactive_Soldier()
        {
            List<Soldier> soldier = soldier_service.listOfAllDeactiveSoldiers();
            return View(soldier);
        }

        /// <summary>
        /// Loads exactly the same data as Profile_Soldier, so the edit view can show and change the
        /// related records as well as the soldier's own fields.
        /// </summary>
        public ActionResult Edit_Soldier(int id)
        {
            ViewBag.Rank = dropdown_service.listOfAllRank();
            ViewBag.Trade = dropdown_service.listOfAllTrade();
            ViewBag.Class_Composition = dropdown_service.listOfClassComposition();
            ViewBag.Blood_Group = dropdown_service.listOfBloodGroup();
            ViewBag.Military_Qualification = dropdown_service.listOfMilitaryQualification();
            ViewBag.Civil_Qualification = dropdown_service.listOfCivilQualification();
            ViewBag.Sport_Names = dropdown_service.listOfSportNames();
            ViewBag.Medical_Category_Names = dropdown_service.listOfMedicalCategoryNames();
            ViewBag.Grading_Names = dropdown_service.listOfCoursesGradingNames();
            ViewBag.Courses_Ability = dropdown_service.listOfCoursesAbilityNames();
            ViewBag.ACR_Grade = dropdown_service.listOfACRsPerformanceNames();
            ViewBag.Soldier_Status = dropdown_service.listOfSoldierServiceStatusNames();
            ViewBag.Height = dropdown_service.listOfHeights();
            ViewBag.Weight = dropdown_service.listOfWeights();
            ViewBag.Marital_Status = dropdown_service.listOfMaritalStatus();
            ViewBag.Months = dropdown_service.listOfMonths();
            ViewBag.Wife_Number = wife_service.listOfAllWifeNumber();
            ViewBag.wifes_obj = wife_service.listOfAllWivesBySoldier(id);
            ViewBag.Sports_list = dropdown_service.listOfSportsBySoldier(id);
            ViewBag.hospital_list = hospital_service.listOfAllHospitalsBySoldier(id);
            ViewBag.hospital_obj = hospital_service.findbySoldier(id);
            ViewBag.Courses_list = courses_service.listOfAllCoursesBySoldier(id);
            ViewBag.Courses_obj = courses_service.findBySoldier(id);
            ViewBag.Previous_record_list = previous_record_service.listOfAllPreviousServiceRecordBySoldier(id);
            ViewBag.ACRs_list = acr_service.listOfAllACRsBySoldier(id);
            ViewBag.ACRs_obj = acr_service.findBySoldier(id);
            ViewBag.Leave_Record_list = leave_record_service.listOfAllLeaveReportBySoldier(id);
            Soldier soldier = soldier_service.find(id);
            return View(soldier);
        }

        [HttpPost]
        public ActionResult Edit_Soldier(int id, FormCollection collection, HttpPostedFileBase image)
        {
            // Like the create post, this cast needs an int stored under admin_id in the session.
            int admin_id = (int)Session["admin_id"];
            // The existing soldier is loaded first and passed to the service together with its id,
            // so the service receives the stored record to change rather than a new one.
            Soldier soldier = soldier_service.find(id);
            soldier_service.Edit_Soldier_Service(collection, image, soldier, admin_id, id);
            // After the edit the user is sent to the full list, not back to the profile.
            return RedirectToAction("List_Soldier");
        }

        public ActionResult Delete_Soldier(int id)
        {
            // Session values are objects, so the cast to int? gives null when the key is absent.
            // Null != 1 is true, so any value other than exactly 1 (absent, 0 or 2, for example)
            // sends the user back to the list with no change.
            if ((int?)Session["admin_delete_permission"] != 1) return RedirectToAction("List_Soldier");
            Soldier soldier = soldier_service.find(id);
            // The soldier is not removed; only Is_Active changes, and Active_Soldier sets it back.
            soldier.Is_Active = Constants.Inactive;
            // save is called on the same service that returned the soldier, after the property has
            // been changed.
            soldier_service.save();
            return RedirectToAction("List_Soldier");
            
        }

        public ActionResult Active_Soldier(int id)
        {
            // Sets the flag back to Active and saves through the same service, in the same order
            // as Delete_Soldier.
            Soldier soldier = soldier_service.find(id);
            soldier.Is_Active = Constants.Active;
            soldier_service.save();
            return RedirectToAction("List_Soldier");
        }

        /// <summary>
        /// Fills the same dropdowns as the blank form so the search page can offer every filter.
        /// The matching rows are fetched later by Search_Soldier_Filters.
        /// </summary>
        public ActionResult Search_Soldier()
        {
            ViewBag.Rank = dropdown_service.listOfAllRank();
            ViewBag.Trade = dropdown_service.listOfAllTrade();
            ViewBag.Class_Composition = dropdown_service.listOfClassComposition();
            ViewBag.Blood_Group = dropdown_service.listOfBloodGroup();
            ViewBag.Military_Qualification = dropdown_service.listOfMilitaryQualification();
            ViewBag.Civil_Qualification = dropdown_service.listOfCivilQualification();
            ViewBag.Sport_Names = dropdown_service.listOfSportNames();
            ViewBag.Medical_Category_Names = dropdown_service.listOfMedicalCategoryNames();
            ViewBag.Grading_Names = dropdown_service.listOfCoursesGradingNames();
            ViewBag.Courses_Ability = dropdown_service.listOfCoursesAbilityNames();
            ViewBag.ACR_Grade = dropdown_service.listOfACRsPerformanceNames();
            ViewBag.Soldier_Status = dropdown_service.listOfSoldierServiceStatusNames();
            ViewBag.Height = dropdown_service.listOfHeights();
            ViewBag.Wife_Number = wife_service.listOfAllWifeNumber();
            ViewBag.Weight = dropdown_service.listOfWeights();
            ViewBag.Marital_Status = dropdown_service.listOfMaritalStatus();
            ViewBag.Months = dropdown_service.listOfMonths();
            return View();
        }

        /// <summary>
        /// From here down, most list pages pass a single Soldier_Services query straight to the
        /// view as its model. The rule for each status lives in that service.
        /// </summary>
        public ActionResult List_Soldier()
        {
            return View(soldier_service.Total_Str_Soldier());
        }

        public ActionResult List_Present_Str_Soldiers()
        {
            return View(soldier_service.Present_Str_Soldier());
        }

        public ActionResult List_On_Leave_Soldiers()
        {
            return View(soldier_service.On_Leave_Soldier());
        }

        public ActionResult List_On_Course_Soldiers()
        {
            return View(soldier_service.On_Course_Soldier());
        }

        public ActionResult List_In_Comd_Sta_Soldier()
        {
            return View(soldier_service.In_Sta_Comd_Soldier());
        }

        public ActionResult List_Out_Comd_Sta_Soldier()
        {
            return View(soldier_service.Out_Sta_Comd_Soldier());
        }

        public ActionResult List_ERE_Soldiers()
        {
            // This list view also needs the sport names, so it is the only list action here that
            // fills a ViewBag entry.
            ViewBag.Sport_Names = dropdown_service.listOfSportNames();
            return View(soldier_service.ERE_Soldier());
        }

        public ActionResult List_Red_Entry_Soldiers()
        {
            return View(soldier_service.Red_Entry_Soldiers());
        }

        public ActionResult List_Pending_Leave_Soldiers()
        {
            return View(soldier_service.Pending_Leave_Soldiers());
        }

        public ActionResult List_Posted_Out_Soldiers()
        {
            return View(soldier_service.Posted_Out_Soldier());
        }

        public ActionResult List_Retired_Soldiers()
        {
            return View(soldier_service.Retired_Soldiers());
        }

        /// <summary>
        /// DefaultValue(0) makes MVC bind 0 for any int filter missing from the request. An
        /// unselected dropdown therefore arrives as 0 instead of failing binding. Missing string
        /// filters bind as null.
        /// </summary>
        public ActionResult Search_Soldier_Filters(String person_number, [DefaultValue(0)] int rank_id,
            [DefaultValue(0)] int trade_id, String name, [DefaultValue(0)] int height, [DefaultValue(0)] int weight, [DefaultValue(0)] int beard,
            String complexion, [DefaultValue(0)] int cl_compsn, String date_of_enrl,
            String date_of_present_rank, String date_of_sod, String cnic, [DefaultValue(0)] int marital_status, String caste, String sect,
            [DefaultValue(0)] int blood_group, [DefaultValue(0)] int military, [DefaultValue(0)] int civil, [DefaultValue(0)] int red_entry, [DefaultValue(0)] int sport_name, [DefaultValue(0)] int medical_category,
            String course_name, String village,
            String p_o, String thana, String tehsil, String distt, [DefaultValue(0)] int soldier_service_status,
            String acr_year, [DefaultValue(0)] int accr_grading_scale
            )
        {
          // The three date filters arrive as text and are converted here, so the service receives
          // DateTime values rather than strings.
          DateTime enrl_date = App_Utils.strToDateTime(date_of_enrl);
            DateTime present_rank_date = App_Utils.strToDateTime(date_of_present_rank);
            DateTime sod_date = App_Utils.strToDateTime(date_of_sod);
            // The arguments are positional and must follow the parameter order of
            // search_soldier_filters_list exactly. Many neighbours share a type (int or string),
            // so a swap would still compile but filter on the wrong field.
            List<Soldier> soldier = soldier_service.search_soldier_filters_list(person_number, rank_id, trade_id, name, height,
                weight, beard, complexion, cl_compsn, enrl_date, present_rank_date, sod_date,
                cnic, marital_status, caste, sect, blood_group, military, civil, red_entry,
                sport_name, medical_category, course_name, village, p_o, thana, tehsil, distt,
                soldier_service_status, acr_year, accr_grading_scale);
            // Only the named partial list is rendered, not a full page, so the caller can place
            // the results inside the search page.
            return PartialView("Soldier_Search_Filter_Partial_List",soldier);
        }

        public ActionResult List_Permanent_Posting_Soldiers()
        {
            return View(soldier_service.Permanant_Posting_Soldiers());
        }

        /// <summary>
        /// No model is passed, so this view gets no data from the action.
        /// </summary>
        public ActionResult List_Out_of_Unit_Soldiers()
        {
            return View();
        }

        /// <summary>
        /// As with the out-of-unit list, the view is returned with no model or ViewBag data.
        /// </summary>
        public ActionResult List_Beard_Soldiers()
        {
            return View();
        }



    }
}
