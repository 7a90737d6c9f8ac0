/*
 * Exercises UPSHelper.GetRates against a FakeEndpoint that first returns a SOAP rate reply and
 * then, with status 500, a SOAP fault with a detail. Envelope wraps each body. The test also
 * parses the first recorded request to check the license number, request option and per-box
 * weights UPSHelper sent.
 */
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The detail's Description, not the faultstring, is the text the error is expected to
        /// carry.
        /// </summary>
        const string Fault = "<s:Fault><faultcode>s:Client</faultcode><faultstring>Client data</faultstring>" +
            "<detail><Errors><Description>Invalid Access License number</Description></Errors></detail></s:Fault>";

        [Fact]
        public void RatesComeFromTheCarriersReplyAndItsFaultBecomesAnError()
        {
            using (var carrier = new FakeEndpoint { Reply = string.Format(Envelope, Rates) })
            {
                var address = new RateAddress { AddressLine1 = "1 Main St", Town = "Atlanta", PostCode = "30301", CountryCode = "US" };
                var settings = new ShippingConfiguration { FromAddress = address, ToAddress = address }
                    .WithUPSConfiguration(new UPSConfiguration { UseApi = true, Username = "shop", Password = "secret", AccessLicenseNumber = "AL1", RateApiURL = carrier.Url })
                    .WithLorviViaShippingRates(new List<LorviViaShippingRate> { new LorviViaShippingRate { CarrierServiceCode = "03" } })
                    .WithParcelWeightCalculation(new ParcelWeightCalculation { TotalNoOfBoxes = 2, ParcelWeight = 10 });

                // Both calls use the same settings; only the endpoint's reply and status change
                // between them.
                var rates = new UPSHelper(settings).GetRates();
                carrier.Reply = string.Format(Envelope, Fault);
                carrier.Status = 500;
                var failed = new UPSHelper(settings).GetRates();
                // Requests[0] is path, SOAPAction and body joined by spaces; cutting at the first
                // '<' leaves the XML body of the successful call.
                var request = XDocument.Parse(carrier.Requests[0].Substring(carrier.Requests[0].IndexOf('<')));

                // Only service 03 comes back; the 01 shipment, which has no TotalCharges, is not
                // returned, and 12.345 is reported as 12.34.
                var rate = Assert.Single(rates.ApiShippingRates);
                Assert.Equal(new object[] { "UPS", "03", "Ground", 12.34m }, new object[] { rate.Provider, rate.ProviderCode, rate.Name, rate.TotalCharges });
                Assert.Empty(rates.Errors);
                // Elements are read in document order, so the license number comes before the SHOP
                // option.
                Assert.Equal(new[] { "AL1", "SHOP" }, request.Descendants().Where(e => e.Name.LocalName == "AccessLicenseNumber" || e.Name.LocalName == "RequestOption").Select(e => e.Value));
                // One Weight per box: two boxes of 10 give two elements of 10, not one of 20.
                Assert.Equal(new[] { "10", "10" }, request.Descendants().Where(e => e.Name.LocalName == "Weight").Select(e => e.Value));
                Assert.Empty(failed.ApiShippingRates);
                Assert.Equal("Invalid Access License number", Assert.Single(failed.Errors).Description);
            }
        }
    }
}
