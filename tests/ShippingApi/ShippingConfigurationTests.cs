using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using Xunit;

namespace NORDEMEX.Tests.ShippingApi
{
    public class ShippingConfigurationTests
    {
        [Fact]
        public void WithAddressGivesAUSTerritoryItsOwnCountryCode()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)socket.LocalEndpoint).Port + "/";
            socket.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // The postcode lookup: San Juan lies in Puerto Rico, New York in a state.
            var lookup = Task.Run(() =>
            {
                for (var i = 0; i < 2; i++)
                {
                    var context = listener.GetContext();
                    var reply = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/US/00901"
                        ? "{\"country\":\"US\",\"state_short\":\"PR\"}" : "{\"country\":\"US\",\"state_short\":\"NY\"}");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            });
            var newYork = new RateAddress { CountryCode = "US", PostCode = "10001" };
            var sanJuan = new RateAddress { CountryCode = "US", PostCode = "00901" };
            var london = new RateAddress { CountryCode = "GB", PostCode = "SW1A 1AA" };

            new ShippingConfiguration().WithZiptasticConfiguration(new ZiptasticAPI { URL = url }).WithAddress(newYork, sanJuan);
            new ShippingConfiguration().WithZiptasticConfiguration(new ZiptasticAPI { URL = url }).WithAddress(london, london);
            lookup.Wait(5000);
            listener.Stop();

            Assert.Equal("US", newYork.CountryCode);
            Assert.Equal("PR", sanJuan.CountryCode);
            Assert.Equal("GB", london.CountryCode);
        }
    }
}
