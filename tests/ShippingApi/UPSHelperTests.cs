using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using NORDEMEX.eCommerce.ShippingApi.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using Xunit;

namespace NORDEMEX.Tests.ShippingApi
{
    public class UPSHelperTests
    {
        const string Envelope = "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body>{0}</s:Body></s:Envelope>";

        // The carrier's rate reply (one service priced, one not) and its fault.
        const string Rates = "<RateResponse xmlns='http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1' xmlns:c='http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0'>" +
            "<c:Response><c:ResponseStatus><c:Code>1</c:Code></c:ResponseStatus></c:Response>" +
            "<RatedShipment><Service><Code>03</Code><Description>Ground</Description></Service><TotalCharges><MonetaryValue>12.345</MonetaryValue></TotalCharges></RatedShipment>" +
            "<RatedShipment><Service><Code>01</Code></Service></RatedShipment></RateResponse>";

        const string Fault = "<s:Fault><faultcode>s:Client</faultcode><faultstring>Client data</faultstring>" +
            "<detail><Errors><Description>Invalid Access License number</Description></Errors></detail></s:Fault>";

        [Fact]
        public void RatesComeFromTheCarriersReplyAndItsFaultBecomesAnError()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)socket.LocalEndpoint).Port + "/";
            socket.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            XDocument request = null;
            var carrier = Task.Run(() =>
            {
                foreach (var body in new[] { Rates, Fault })
                {
                    var context = listener.GetContext();
                    request = request ?? XDocument.Load(context.Request.InputStream);
                    var reply = Encoding.UTF8.GetBytes(string.Format(Envelope, body));
                    context.Response.StatusCode = body == Fault ? 500 : 200;
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            });
            var address = new RateAddress { AddressLine1 = "1 Main St", Town = "Atlanta", PostCode = "30301", CountryCode = "US" };
            var settings = new ShippingConfiguration { FromAddress = address, ToAddress = address }
                .WithUPSConfiguration(new UPSConfiguration { UseApi = true, Username = "shop", Password = "secret", AccessLicenseNumber = "AL1", RateApiURL = url })
                .WithLorviViaShippingRates(new List<LorviViaShippingRate> { new LorviViaShippingRate { CarrierServiceCode = "03" } })
                .WithParcelWeightCalculation(new ParcelWeightCalculation { TotalNoOfBoxes = 2, ParcelWeight = 10 });

            var rates = new UPSHelper(settings).GetRates();
            var failed = new UPSHelper(settings).GetRates();
            carrier.Wait(5000);
            listener.Stop();

            var rate = Assert.Single(rates.ApiShippingRates);
            Assert.Equal(new object[] { "UPS", "03", "Ground", 12.34m }, new object[] { rate.Provider, rate.ProviderCode, rate.Name, rate.TotalCharges });
            Assert.Empty(rates.Errors);
            Assert.Equal(new[] { "AL1", "SHOP" }, request.Descendants().Where(e => e.Name.LocalName == "AccessLicenseNumber" || e.Name.LocalName == "RequestOption").Select(e => e.Value));
            Assert.Equal(new[] { "10", "10" }, request.Descendants().Where(e => e.Name.LocalName == "Weight").Select(e => e.Value));
            Assert.Empty(failed.ApiShippingRates);
            Assert.Equal("Invalid Access License number", Assert.Single(failed.Errors).Description);
        }
    }
}
