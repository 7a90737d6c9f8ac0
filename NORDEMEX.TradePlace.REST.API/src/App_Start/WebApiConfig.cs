using System.Web.Http;

namespace NORDEMEX.TradePlace.REST.API.App_Start
{
    /// <summary>
    /// Routes api/{controller} (POST api/OrderPlacement, POST api/ProductAvailability) and reads and
    /// writes TradeXML only.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional });

            config.Formatters.Clear();
            config.Formatters.Add(new CustomXmlMediaTypeFormatter());
        }
    }
}
