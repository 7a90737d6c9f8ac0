using System;
using System.IO;
using Xunit;

namespace NORDEMEX.Tests.Web
{
    public class WebShopTests
    {
        [Fact]
        public void HomePageAndRedirectToItGoThroughTheBaseController()
        {
            var site = Path.Combine(Path.GetTempPath(), "nordemex-web-" + Guid.NewGuid().ToString("N"));
            try
            {
                var host = WebHost.Start("NORDEMEX.Web", site, "Global.asax", "Web.config", "Views/Web.config", "Views/_ViewStart.cshtml", "Views/Shared/_Layout.cshtml", "Views/Home/Index.cshtml");
                var home = host.Send("GET", "");
                Assert.StartsWith("200 ", home);
                // The page is on the layout that ThemingHelper.Layout names.
                Assert.Contains("<title>Home - NORDEMEX</title>", home);

                // RedirectToHomePage drops the id and sends the user to Home/Index, the default route.
                Assert.StartsWith("302 /\n", host.Send("GET", "Home/RedirectToHomePage/7"));
            }
            finally
            {
                Directory.Delete(site, true);
            }
        }
    }
}
