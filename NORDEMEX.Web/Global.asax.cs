using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace NORDEMEX.Web
{
    /// <summary>
    /// Start of the web shop: log4net from Web.config and the default route, whose Home/Index is
    /// where NORDEMEXBaseController.RedirectToHomePage sends the user.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
