/*
 * Serves the admin area: a dashboard, create, edit, list, profile and delete actions for admin
 * records, and soldier searches. Service objects held as fields do all data work, and the actions
 * only pass request values to them. Index fills ViewBag with dropdown options, soldier strength
 * lists and the admin list. The create and edit posts hand raw form fields and an uploaded file to
 * Admin_Services, then redirect on success. On entity validation failure they log each failing
 * property and render the view. Both searches render the same partial list view.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using Army_Management_System.Models;
using Army_Management_System.Services;
using System.Collections.Generic;
using Army_Management_System.Utils;
using System.Diagnostics;

using Army_Management_System.SessionManagement;
namespace Army_Management_System.Controllers
{
    [SessionManagment]
    public class AdminController : Controller
    {
        /// <summary>
        /// The services are created with the controller instance and shared by every action that
        /// instance runs.
        /// </summary>
        Admin_Services admin_service = new Admin_Services();
        Rank_Services rank_service = new Rank_Services();
         Dropdown_Lists_Services dropdown_service = new Dropdown_Lists_Services();
        Wife_Services wife_service = new Wife_Services();
        Soldier_Services soldier_service = new Soldier_Services();
        


        public ActionResult Index()
        {
            // ViewBag is dynamic, so a key renamed here still compiles but reads as null wherever
            // a view still uses the old name.
            ViewBag.Rank=dropdown_service.listOfAllRank();
            ViewBag.Trade=dropdown_service.listOfAllTrade();
            ViewBag.Class_Composition=dropdown_service.listOfClassComposition();
            ViewBag.Blood_Group=dropdown_service.listOfBloodGroup();
            ViewBag.Military_Qualification=dropdown_service.listOfMilitaryQualification();
            ViewBag.Civil_Qualification=dropdown_service.listOfCivilQualification();
            ViewBag.Sport_Names=dropdown_service.listOfSportNames();
            ViewBag.Medical_Category_Names=dropdown_service.listOfMedicalCategoryNames();
            ViewBag.Grading_Names=dropdown_service.listOfCoursesGradingNames();
            ViewBag.Courses_Ability=dropdown_service.listOfCoursesAbilityNames();
            ViewBag.ACR_Grade=dropdown_service.listOfACRsPerformanceNames();
            ViewBag.Soldier_Status=dropdown_service.listOfSoldierServiceStatusNames();
            ViewBag.Height=dropdown_service.listOfHeights();
            ViewBag.Wife_Number=wife_service.listOfAllWifeNumber();
            ViewBag.Weight=dropdown_service.listOfWeights();
            ViewBag.Marital_Status=dropdown_service.listOfMaritalStatus();
            ViewBag.Total_Str_List=soldier_service.Total_Str_Soldier();
            ViewBag.Present_Str_List=soldier_service.Present_Str_Soldier();
            ViewBag.On_Leave_List=soldier_service.On_Leave_Soldier();
            ViewBag.On_Course_List=soldier_service.On_Course_Soldier();
            ViewBag.In_Comd_List=soldier_service.In_Sta_Comd_Soldier();
            ViewBag.Out_Comd_List=soldier_service.Out_Sta_Comd_Soldier();
            ViewBag.ERE_List=soldier_service.ERE_Soldier();
            ViewBag.Red_Entry_List=soldier_service.Red_Entry_Soldiers();
            ViewBag.Pending_Leave_List=soldier_service.Pending_Leave_Soldiers();
            ViewBag.Posted_Out_List=soldier_service.Posted_Out_Soldier();
            ViewBag.Retired_List=soldier_service.Retired_Soldiers();
            ViewBag.Admin_List=admin_service.listOfAllAdmins();

            // No model is passed; the view gets all of its data from the ViewBag entries set
            // above.
            return View();
        }

        /// <summary>
        /// GET form for a new admin; it only needs the rank names, and a successful Create_Admin
        /// redirects back here for the next entry.
        /// </summary>
        public ActionResult Admin_Form_Data(){

            ViewBag.Rank=rank_service.listOfRankNames();
            return View();
        }

        [HttpPost]
        public ActionResult Create_Admin(FormCollection collection, HttpPostedFileBase image){
            try{
                // An empty Admin goes to Create along with the raw form fields and the file; image
                // is null when the post carries no file under that name.
                Admin admin = new Admin();
                admin_service.Create(collection,image,admin);
                return RedirectToAction("Admin_Form_Data");
            }
            catch(System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // The outer loop yields one entry per failing entity and the inner loop one per
                // failing property, so two bad fields on one admin give two trace lines.
                foreach(var validationErrors in dbEx.EntityValidationErrors)
                {
                    foreach(var validationError in validationErrors.ValidationErrors)
                    {
                        Trace.TraceInformation("Class: {0}, Property: {1}, Error: {2}",
                                                validationErrors.Entry.Entity.GetType().FullName,
                                                validationError.PropertyName,
                                                validationError.ErrorMessage);
                    }
                }
                // Only DbEntityValidationException is caught; it renders the view named after this
                // action with no model instead of redirecting.
                return View();
            }          
        }

        public ActionResult Edit_Admin(int id){
            // Loads the stored admin so the edit form opens with its current values, plus the rank
            // names for the dropdown.
            Admin admin=admin_service.find(id);
            ViewBag.Rank=rank_service.listOfRankNames();
            return View(admin);
        }
        [HttpPost]
        public ActionResult Edit_Admin(int id,FormCollection collection, HttpPostedFileBase image){
            try{
                // The record is fetched again by id on post, and Edit_Service applies the
                // submitted fields and image onto that loaded entity.
                Admin admin=admin_service.find(id);
                admin_service.Edit_Service(collection,image,admin);
                 // Unlike create, a successful edit goes to the admin list.
                 return RedirectToAction("List_Admin");
            }
            catch(System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                foreach(var validationErrors in dbEx.EntityValidationErrors)
                {
                    foreach(var validationError in validationErrors.ValidationErrors)
                    {
                        Trace.TraceInformation("Class: {0}, Property: {1}, Error: {2}",
                                                validationErrors.Entry.Entity.GetType().FullName,
                                                validationError.PropertyName,
                                                validationError.ErrorMessage);
                    }
                }
                // Same handling as in Create_Admin: errors go to the trace and the view is
                // rendered without a model.
                return View();
            }          
        }

        public ActionResult List_Admin(){
            return View(admin_service.listOfAllAdmins());
        }

        public ActionResult Profile_Admin(int id){
            Admin admin=admin_service.find(id);
            return View(admin);
        }

        /// <summary>
        /// Deletion needs a POST with a valid antiforgery token, so a plain link or GET request
        /// cannot trigger it.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete_Admin(int id){
            Admin admin=admin_service.find(id);
            admin_service.Delete_Admin_Service(admin);
            return RedirectToAction("List_Admin");
        }



       
    


/// <summary>
/// Each int filter has DefaultValue(0), so a field the query omits binds to 0 instead of failing
/// for a non-nullable int; an omitted string binds to null.
/// </summary>
public ActionResult Search_Soldier_Filters(
string person_number,  
[DefaultValue(0)] int rank_id, //these belong to dropdown list . will be id from view
[DefaultValue(0)] int trade_id, 
string name,
[DefaultValue(0)] int height, 
[DefaultValue(0)] int weight, 
[DefaultValue(0)] int beard,
string complexion,  
[DefaultValue(0)] int cl_compsn, //these belong to dropdown list . will be id from view
string date_of_enrl, //string serving as date
string date_of_present_rank, //string serving as date

string date_of_sod, //string serving as date

string cnic, 
[DefaultValue(0)] int marital_status, //these belong to dropdown list . will be id from view
string caste,
string sect,
[DefaultValue(0)] int blood_group, //these belong to dropdown list . will be id from view
[DefaultValue(0)] int military, //these belong to dropdown list . will be id from view
[DefaultValue(0)] int civil, //these belong to dropdown list . will be id from view
[DefaultValue(0)] int red_entry,//these belong to dropdown list . will be id from view
[DefaultValue(0)] int sport_name,//these belong to dropdown list . will be id from view
[DefaultValue(0)] int medical_category,//these belong to dropdown list . will be id from view
string course_name,
string village,
string p_o,
string thana,
string tehsil,
string distt,
[DefaultValue(0)] int soldier_service_status,//these belong to dropdown list . will be id from view
string acr_year,
[DefaultValue(0)] int accr_grading_scale //these belong to dropdown list . will be id from view

)
{
    // The three date filters arrive as strings and are converted by App_Utils.strToDateTime before
    // the search call.
    DateTime date_of_enrl_changetype=App_Utils.strToDateTime(date_of_enrl);
    DateTime date_of_present_rank_changetype=App_Utils.strToDateTime(date_of_present_rank);
    DateTime date_of_sod_changetype=App_Utils.strToDateTime(date_of_sod);

    
    // All 31 arguments are positional and many neighbours share a type, so swapping two ints such
    // as height and weight still compiles but filters on the wrong field.
    List<Soldier> searchOut=soldier_service.search_soldier_filters_list(
        person_number, rank_id, trade_id, name, height, weight,
        beard, complexion, cl_compsn,date_of_enrl_changetype,date_of_present_rank_changetype,date_of_sod_changetype, cnic, 
        marital_status, caste, sect, blood_group, military, civil, 
        red_entry, sport_name, medical_category, course_name, 
        village, p_o, thana, tehsil, distt, soldier_service_status, acr_year, 
        accr_grading_scale
        );
    
    
    // A partial view returns only the result list markup, not a full page.
    return PartialView("Soldier_Search_Filter_Partial_List", searchOut );
}

/// <summary>
/// The name-only search reuses the filter search's partial view, so both need the same
/// List&lt;Soldier&gt; model.
/// </summary>
public ActionResult Search_Soldier_By_Name(string name){
    List<Soldier> searchOut = soldier_service.listbyName(name);
    return PartialView("Soldier_Search_Filter_Partial_List", searchOut );
}


    }
}
