using System.Web.Mvc;

namespace NORDEMEX.Web.Controllers
{
    /// <summary>
    /// The home page that NORDEMEXBaseController.RedirectToHomePage names.
    /// </summary>
    public class HomeController : NORDEMEXBaseController
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
