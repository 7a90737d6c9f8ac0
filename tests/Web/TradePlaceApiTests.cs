using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;

namespace NORDEMEX.Tests.Web
{
    // TradeXML posted to the TradePlace REST API hosted in this process (WebHost), against the
    // database at the NORDEMEXDbContext connection string (App.config): the SQL Server stand-in.
    // Each test removes what the exchange log wrote.
    public class TradePlaceApiTests
    {
        static readonly XNamespace T = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd";

        static XDocument Post(string serviceName, string businessMessage)
        {
            var body = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!DOCTYPE TradeplaceMessage SYSTEM \"http://xml.tradeplace.com/schemas/TradeXML/2.0.0/TradeXML.dtd\">"
                + "<TradeplaceMessage xmlns=\"" + T.NamespaceName + "\" productionMode=\"T\"><TransportEnvelope><Routing><To>SELLER</To><From>HUB</From></Routing>"
                + "<CreationDate><Year>2026</Year><Month>5</Month><Day>4</Day></CreationDate></TransportEnvelope><BusinessMessage>" + businessMessage + "</BusinessMessage></TradeplaceMessage>";
            var started = DateTime.Now.AddSeconds(-1);
            using (var db = new NORDEMEXDbContext())
            {
                // Every exchange is logged against an enabled TradePlace configuration of its name.
                var configurations = new ServiceConfigurationRepository(db);
                var configuration = configurations.Query.FirstOrDefault(s => s.ServiceType == "TradePlace" && s.ServiceName == serviceName && s.Enabled);
                bool added = configuration == null;
                if (added)
                {
                    configuration = new ServiceConfiguration { ServiceType = "TradePlace", ServiceName = serviceName, Enabled = true, DateTimeStamp = DateTime.Now, LatestServiceUpdateDateTimeStamp = DateTime.Now };
                    configurations.Add(configuration);
                    configurations.SaveChanges();
                }
                var site = Path.Combine(Path.GetTempPath(), "nordemex-api-" + Guid.NewGuid().ToString("N"));
                string reply;
                try
                {
                    reply = WebHost.Start("008_NORDEMEXTradePlaceRESTAPI", site, "Global.asax", "Web.config").Send("POST", "api/" + serviceName, "application/xml", body);
                }
                finally
                {
                    Directory.Delete(site, true);
                }

                var exchanges = new DataExchangeRepository(db);
                var messages = new DataExchangeMessageRepository(db);
                foreach (var exchange in exchanges.Query.Where(d => d.ServiceConfigurationId == configuration.Id && d.DateTimeStamp >= started).ToList())
                {
                    messages.Query.Where(m => m.DataExchangeId == exchange.Id).ToList().ForEach(messages.Delete);
                    exchanges.Delete(exchange);
                }
                if (added)
                    configurations.Delete(configuration);
                db.SaveChanges();
                Assert.StartsWith("200 ", reply);
                using (var reader = XmlReader.Create(new StringReader(reply.Substring(reply.IndexOf('\n') + 1)), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                    return XDocument.Load(reader);
            }
        }

        [Fact]
        public void AvailabilityForUnknownGlnCustomerGetsTradeXmlErrorReply()
        {
            var reply = Post("ProductAvailability", "<ProductAvailabilityRequest><ProductAvailabilityRequestHeader><SellerCode>S1</SellerCode>"
                + "<CustomerCode customerCodeQualifier=\"GLN\">0000000000000</CustomerCode></ProductAvailabilityRequestHeader><ProductAvailabilityRequestLineItems>"
                + "<ProductAvailabilityRequestLineItem><Material materialQualifier=\"EAN\">5000000000001</Material><Quantity>2</Quantity></ProductAvailabilityRequestLineItem>"
                + "</ProductAvailabilityRequestLineItems></ProductAvailabilityRequest>");

            Assert.Equal(T + "TradeplaceMessage", reply.Root.Name);
            Assert.Equal("E", reply.Descendants(T + "MessageType").Single().Value);
            Assert.Equal("211", reply.Descendants(T + "ErrorCode").Single().Value);
            // The reply is routed back to the sender.
            Assert.Equal("HUB", reply.Descendants(T + "To").Single().Value);
        }

        [Fact]
        public void OrderForUnknownCustomerEchoesEveryLineWithTheHeaderError()
        {
            const string line = "<OrderPlacementRequestLineItem><Material materialQualifier=\"OEM\">P1</Material><Quantity>1</Quantity></OrderPlacementRequestLineItem>";
            var reply = Post("OrderPlacement", "<OrderPlacementRequest><OrderPlacementRequestHeader><CustomerCode customerCodeQualifier=\"OEM\">NOSUCH</CustomerCode>"
                + "<PurchaseOrderNumber>77</PurchaseOrderNumber><RequestedDeliveryDate><Year>2026</Year><Month>6</Month><Day>1</Day></RequestedDeliveryDate>"
                + "</OrderPlacementRequestHeader><OrderPlacementRequestLineItems>" + line + line + "</OrderPlacementRequestLineItems></OrderPlacementRequest>");

            var header = reply.Descendants(T + "OrderPlacementReplyHeader").Single();
            Assert.Equal("E", header.Element(T + "MessageType").Value);
            Assert.Equal("212", header.Element(T + "MessageCode").Value);
            Assert.Equal("77", header.Element(T + "PurchaseOrderNumber").Value);
            Assert.Equal(new[] { "212", "212" }, reply.Descendants(T + "ErrorCode").Select(e => e.Value));
        }
    }
}
