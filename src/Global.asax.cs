/*
 * Runs once at application start and registers area routes before the main routes, so area routes
 * are tried first.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Army_Management_System
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
