/*
 * Handles the landing page and administrator sign-in. The POST Login action passes the submitted
 * credentials to Admin_Services.checkLogin. When the returned status is 1, it copies the admin's
 * name, id, type, rank, four soldier permissions and picture into Session and redirects to
 * Admin/Index. Any other status sends the browser back to Home/Index.
 */
using Army_Management_System.Models;
using Army_Management_System.Services;
using System;
using System.Web;
using System.Web.Mvc;

namespace Army_Management_System.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// Each controller instance gets its own service, and MVC builds a new controller for each
        /// request.
        /// </summary>
        private Admin_Services admin_service = new Admin_Services();
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Login(FormCollection collection)
        {
            string username = collection["username"];
            string password = collection["password"];

            Login_Services login = admin_service.checkLogin(username, password);


            if (login.status == 1)
            {
                Session["username"] = username;
                
                Admin admin = (Models.Admin)login.obj;
                Session["rank_name"] = admin.Rank_Names.Rank_Name;
                Session["admin_name"] = admin.Name;
                Session["admin_id"] = admin.Id;
                Session["admin_type"] = admin.Type;
                Session["admin_add_permission"] = admin.Permission_Add_Soldier;
                Session["admin_edit_permission"] = admin.Permission_Edit_Soldier;
                Session["admin_delete_permission"] = admin.Permission_Delete_Soldier;
                Session["admin_view_permission"] = admin.Permission_View_Soldier;

                // The picture bytes become a data URI that a view can use directly as an image
                // source. The MIME part is always image/gif, whatever format the bytes hold. Image
                // must not be null, since Convert.ToBase64String throws on null.
                string base64 = Convert.ToBase64String(admin.Image);
                string image = string.Format("data:image/gif;base64,{0}", base64);
                
                Session["admin_image"] = image;



                return RedirectToAction("Index","Admin");
            }
            else
                return RedirectToAction("Index", "Home");
        }
    }
}
