using System.Web;
using System.Web.Http;
using NORDEMEX.TradePlace.REST.API.App_Start;

namespace NORDEMEX.TradePlace.REST.API
{
    /// <summary>
    /// Start of the TradePlace REST API: log4net from Web.config, then the Web API routes and
    /// formatter.
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
