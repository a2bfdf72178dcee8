/*
 * Runs before each action it decorates. When the session has no "username" entry, it sets the
 * result to a redirect to Home/Index, and setting a result here stops the action from running.
 * When the entry is present the action proceeds normally.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Army_Management_System.SessionManagement
{
    public class SessionManagment : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            object mySession = filterContext.HttpContext.Session["username"];
            if (mySession == null)
            {
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { controller = "Home", action = "Index" }));
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
