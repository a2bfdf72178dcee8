/*
 * Renders six employee pages; every action returns View() with no model, so MVC picks the view
 * named after the action and the controller itself reads no input and does no work.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Army_Management_System.Controllers
{
    public class EmployeeController : Controller
    {
        // GET: /Employee/
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Employee_Form_Data()
        {
            return View();
        }
        public ActionResult Create_Employee()
        {
            return View();
        }

        public ActionResult Profile_Employee()
        {
            return View();
        }

        public ActionResult Edit_Employee()
        {
            return View();
        }
        public ActionResult List_Employee()
        {
            return View();
        }

      
      

	}
}
