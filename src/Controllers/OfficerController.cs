using Army_Management_System.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Army_Management_System.Controllers
{
    /// <summary>
    /// Each action only returns the view named after the action, by MVC convention, with no model.
    /// Renaming an action also changes which view file is looked up and which URL reaches it.
    /// </summary>
    public class OfficerController : Controller
    {
        // GET: Officer
        public ActionResult Index()
        {
            // No model is passed, so any officer data the page shows must come from somewhere
            // other than this action.
            return View();
        }

        // GET: Officer Form Data
        public ActionResult Officer_Form_Data()
        {
            return View();
        }

        // GET: Create Officer
        public ActionResult Create_Officer()
        {
            return View();
        }

        // GET: Profile Officer
        public ActionResult Profile_Officer()
        {
            return View();
        }

        // GET: Edit Officer
        public ActionResult Edit_Officer()
        {
            return View();
        }

        // GET: List Officer
        public ActionResult List_Officer()
        {
            return View();
        }

        // GET: Search Officer
        public ActionResult Search_Officer()
        {
            return View();
        }

        // GET: On Leave Officers
        public ActionResult List_On_Leave_Officers()
        {
            return View();
        }

        // GET: Out of Unit Officers
        public ActionResult List_Out_of_Unit_Officers()
        {
            return View();
        }

        // GET: Beard Officers
        public ActionResult List_Beard_Officers()
        {
            return View();
        }

        // GET: Red Entry Officers
        public ActionResult List_Red_Entry_Officers()
        {
            return View();
        }
    }
}
