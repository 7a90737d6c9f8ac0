/*
 * Posts TradeXML ProductAvailability and OrderPlacement messages to the TradePlace REST API
 * through WebHost, then checks the TradeXML replies and, for orders, the rows written to the
 * database. Post wraps each business message in a fixed envelope, makes sure an enabled TradePlace
 * configuration exists for the logging, and afterwards deletes the exchanges and messages logged
 * since the post. Tests that need customers, products, prices or delivery rules insert them with
 * Db.Sql first and delete them in finally blocks; PlaceOrder collects its deletes so they run in
 * reverse insertion order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
        /// <summary>
        /// The posted body declares this as its default namespace, and the assertions expect the
        /// reply's elements in it too.
        /// </summary>
        static readonly XNamespace T = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd";

        // A null businessMessage posts an empty body. With astuteUrl the site's Astute stock service
        // is there.
        static XDocument Post(string serviceName, string businessMessage, string astuteUrl = null)
        {
            // The envelope routes from HUB to SELLER; the availability test expects the reply to
            // be routed back to HUB.
            var body = businessMessage == null ? "" : "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!DOCTYPE TradeplaceMessage SYSTEM \"http://xml.tradeplace.com/schemas/TradeXML/2.0.0/TradeXML.dtd\">"
                + "<TradeplaceMessage xmlns=\"" + T.NamespaceName + "\" productionMode=\"T\"><TransportEnvelope><Routing><To>SELLER</To><From>HUB</From></Routing>"
                + "<CreationDate><Year>2026</Year><Month>5</Month><Day>4</Day></CreationDate></TransportEnvelope><BusinessMessage>" + businessMessage + "</BusinessMessage></TradeplaceMessage>";
            // One second before the post: exchanges of this configuration stamped at or after it
            // are treated as this post's and deleted below.
            var started = DateTime.Now.AddSeconds(-1);
            using (var db = new NORDEMEXDbContext())
            {
                // Every exchange is logged against an enabled TradePlace configuration of its name.
                var configurations = new ServiceConfigurationRepository(db);
                // Only an enabled configuration counts; when none exists one is added here and,
                // through added, removed again after the post.
                var configuration = configurations.Query.FirstOrDefault(s => s.ServiceType == "TradePlace" && s.ServiceName == serviceName && s.Enabled);
                bool added = configuration == null;
                if (added)
                {
                    configuration = new ServiceConfiguration { ServiceType = "TradePlace", ServiceName = serviceName, Enabled = true, DateTimeStamp = DateTime.Now, LatestServiceUpdateDateTimeStamp = DateTime.Now };
                    configurations.Add(configuration);
                    configurations.SaveChanges();
                }
                // A fresh folder name for each call; the folder is only created when an Astute URL
                // is given.
                var site = Path.Combine(Path.GetTempPath(), "nordemex-api-" + Guid.NewGuid().ToString("N"));
                string reply;
                try
                {
                    if (astuteUrl != null)
                    {
                        Directory.CreateDirectory(site);
                        // Copies the API project's Web.config with the Astute EnquiryService
                        // address swapped for the FakeEndpoint's, so the API's stock calls reach
                        // the test.
                        File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../NORDEMEX.TradePlace.REST.API/Web.config"))
                            .Replace("http://127.0.0.1:8094/EnquiryService.asmx", astuteUrl + "EnquiryService.asmx"));
                    }
                    // With an Astute URL, Web.config is left out of the list given to
                    // WebHost.Start, as the rewritten copy sits in the site folder; otherwise both
                    // files are listed.
                    reply = WebHost.Start("NORDEMEX.TradePlace.REST.API", site, astuteUrl == null ? new[] { "Global.asax", "Web.config" } : new[] { "Global.asax" })
                        .Send("POST", "api/" + serviceName, "application/xml", body);
                }
                finally
                {
                    // The folder is removed even when the post throws.
                    Directory.Delete(site, true);
                }

                var exchanges = new DataExchangeRepository(db);
                var messages = new DataExchangeMessageRepository(db);
                // ToList first, since rows are deleted while iterating; each exchange's messages
                // go before the exchange, which they refer to by DataExchangeId.
                foreach (var exchange in exchanges.Query.Where(d => d.ServiceConfigurationId == configuration.Id && d.DateTimeStamp >= started).ToList())
                {
                    messages.Query.Where(m => m.DataExchangeId == exchange.Id).ToList().ForEach(messages.Delete);
                    exchanges.Delete(exchange);
                }
                if (added)
                    configurations.Delete(configuration);
                // One SaveChanges commits every delete, including the configuration when this call
                // added it.
                db.SaveChanges();
                // The status is asserted only after clean-up, so a failed post still leaves no log
                // rows behind. The reply text starts with the status line, and the XML follows the
                // first newline.
                Assert.StartsWith("200 ", reply);
                // DtdProcessing.Ignore lets XmlReader load a reply carrying a DOCTYPE, which the
                // default settings reject, without fetching the DTD.
                using (var reader = XmlReader.Create(new StringReader(reply.Substring(reply.IndexOf('\n') + 1)), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                    return XDocument.Load(reader);
            }
        }

        [Fact]
        public void AvailabilityForUnknownGlnCustomerGetsTradeXmlErrorReply()
        {
            // The GLN customer code is expected to match no customer.
            var reply = Post("ProductAvailability", "<ProductAvailabilityRequest><ProductAvailabilityRequestHeader><SellerCode>S1</SellerCode>"
                + "<CustomerCode customerCodeQualifier=\"GLN\">0000000000000</CustomerCode></ProductAvailabilityRequestHeader><ProductAvailabilityRequestLineItems>"
                + "<ProductAvailabilityRequestLineItem><Material materialQualifier=\"EAN\">5000000000001</Material><Quantity>2</Quantity></ProductAvailabilityRequestLineItem>"
                + "</ProductAvailabilityRequestLineItems></ProductAvailabilityRequest>");

            Assert.Equal(T + "TradeplaceMessage", reply.Root.Name);
            Assert.Equal("E", reply.Descendants(T + "MessageType").Single().Value);
            // MessageType E with a single ErrorCode 211 is what the unknown customer should
            // produce.
            Assert.Equal("211", reply.Descendants(T + "ErrorCode").Single().Value);
            // The reply is routed back to the sender.
            Assert.Equal("HUB", reply.Descendants(T + "To").Single().Value);
        }

        [Fact]
        public void AvailabilityForKnownCustomerAnswersEachLineFromProductAndAstuteStock()
        {
            // Two products of the customer's request, the first asked for by its EAN and the second
            // by its product code; Astute has 3 of the first free and 10 of the second. A third
            // material is no product.
            bool control = Db.Count("ECommerce_Control", "1 = 1") == 0, company = Db.Count("Company_Details", "1 = 1") == 0;
            // The flags record whether these rows were added, so the finally block deletes only
            // what this test made.
            if (control)
                Db.Sql("INSERT ECommerce_Control (NodeKey, DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId) VALUES ('H16NODE', GETDATE(), 0, 0, 0, 0, 0)");
            if (company)
                Db.Sql("INSERT Company_Details (CompanyName, WarehouseCode) VALUES ('H16', 'WH1')");
            // The account code is upper case while the request sends it in lower case, so the
            // customer lookup must ignore case.
            int account = Db.Sql("INSERT Accounts (AccountCode, AccountName, PromoAuthorize, PromoOverridePrice, DateTimeStamp) VALUES ('H16ACC', 'H16', 0, 0, GETDATE())");
            // The unit and unit group rows are referred to by both products and are deleted in
            // finally after them.
            int unit = Db.Sql("INSERT UnitOfMeasurement (Code, Name) VALUES ('EA', 'H16 each')");
            int group = Db.Sql("INSERT UnitOfMeasurement_Group (Name) VALUES ('H16')");
            const string product = "INSERT Product_Detail (ProductDetailCode, ProductDetailName, GtinNumber, ProductBOId, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, ProductType, DateTimeStamp, CreationDate, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                                   "VALUES (@p0, @p1, @p2, @p3, 'Y', 'Y', 'S', GETDATE(), GETDATE(), 0, 1, 0, 0, 0, 0, 0, @p4, @p5)";
            // Stock is keyed by these back-office codes, which are what Astute is asked about, not
            // by product code.
            int bo1 = Db.Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES ('H16BO1')"), bo2 = Db.Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES ('H16BO2')");
            Db.Sql(product, "H16P1", "H16 one", "5000000016001", bo1, group, unit);
            // H16P2 has no GTIN, so it can only be matched by its product code.
            Db.Sql(product, "H16P2", "H16 two", null, bo2, group, unit);
            var stock = new System.Collections.Generic.Dictionary<string, int> { { "H16BO1", 3 }, { "H16BO2", 10 } };
            XDocument reply;
            try
            {
                using (var astute = new FakeEndpoint())
                {
                    // Answers each SOAP request with a GetFreeStockByString reply built from the
                    // item codes it asked for.
                    astute.ReplyTo = request =>
                    {
                        // The itemCodes element holds the requested codes joined by commas; a code
                        // not in stock gets no GetFreeStockLevel entry.
                        var codes = Regex.Match(request, "<itemCodes>([^<]*)</itemCodes>").Groups[1].Value.Split(',');
                        return "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetFreeStockByStringResponse xmlns=\"http://tempuri.org/\"><GetFreeStockByStringResult>"
                            + string.Concat(codes.Where(stock.ContainsKey).Select(c => "<GetFreeStockLevel><ItemCode>" + c + "</ItemCode><FreeStockLevel>" + stock[c] + "</FreeStockLevel><NextPODate>2026-06-01T00:00:00</NextPODate>"
                                + "<NextPODate2>2026-06-01T00:00:00</NextPODate2><EstimatedDeliveryDate>2031-06-15T00:00:00</EstimatedDeliveryDate></GetFreeStockLevel>"))
                            + "</GetFreeStockByStringResult></GetFreeStockByStringResponse></soap:Body></soap:Envelope>";
                    };
                    // Asks 5 of a product with 3 free and 2 of one with 10 free, so one line is
                    // short and one is fully confirmed.
                    reply = Post("ProductAvailability", "<ProductAvailabilityRequest><ProductAvailabilityRequestHeader><SellerCode>S1</SellerCode>"
                        + "<CustomerCode customerCodeQualifier=\"OEM\">h16acc</CustomerCode></ProductAvailabilityRequestHeader><ProductAvailabilityRequestLineItems>"
                        + "<ProductAvailabilityRequestLineItem><Material materialQualifier=\"EAN\">5000000016001</Material><Quantity>5</Quantity></ProductAvailabilityRequestLineItem>"
                        + "<ProductAvailabilityRequestLineItem><Material materialQualifier=\"OEM\">H16P2</Material><Quantity>2</Quantity></ProductAvailabilityRequestLineItem>"
                        + "<ProductAvailabilityRequestLineItem><Material materialQualifier=\"OEM\">H16NONE</Material><Quantity>1</Quantity></ProductAvailabilityRequestLineItem>"
                        + "</ProductAvailabilityRequestLineItems></ProductAvailabilityRequest>", astute.Url);
                }
            }
            finally
            {
                // Runs even when the post fails; product rows go before the back-office links and
                // unit rows they refer to.
                Db.Sql("DELETE Product_Detail WHERE ProductBOId IN (@p0, @p1); DELETE Product_BackOffice_Links WHERE ProductBOId IN (@p0, @p1); DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p2; " +
                       "DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p3; DELETE Accounts WHERE AccountId = @p4", bo1, bo2, group, unit, account);
                if (control)
                    Db.Sql("DELETE ECommerce_Control WHERE NodeKey = 'H16NODE'");
                if (company)
                    Db.Sql("DELETE Company_Details WHERE CompanyName = 'H16'");
            }

            // The reply as a whole is marked E even though two of its lines are answered.
            Assert.Equal("E", reply.Descendants(T + "MessageType").Single().Value);
            var lines = reply.Descendants(T + "ProductAvailabilityReplyLineItem").ToList();
            // Lines are expected in this order, the unknown material first. The confirmed quantity
            // is capped by free stock (5 asked, 3 free) or by the request (2 asked, 10 free); day
            // and year are those of Astute's estimated delivery date, and the unknown line has 0
            // confirmed with day 00 and year 0.
            Assert.Equal(new[] { "H16NONE OEM 1 0 00 0", "5000000016001 EAN 5 3 15 2031", "H16P2 OEM 2 2 15 2031" }, lines.Select(l => l.Element(T + "Material").Value + " " + l.Element(T + "Material").Attribute("materialQualifier").Value + " "
                + l.Element(T + "QuantityRequested").Value + " " + l.Descendants(T + "ConfirmedQuantity").Single().Value + " " + l.Descendants(T + "Day").Single().Value + " " + l.Descendants(T + "Year").Single().Value));
        }

        [Fact]
        public void AvailabilityWithEmptyBodyGetsInvalidRequestReply()
        {
            var reply = Post("ProductAvailability", null);

            Assert.Equal("E", reply.Descendants(T + "MessageType").Single().Value);
            // An empty body yields an E reply with ErrorCode 500.
            Assert.Equal("500", reply.Descendants(T + "ErrorCode").Single().Value);
        }

        [Fact]
        public void OrderForUnknownCustomerEchoesEveryLineWithTheHeaderError()
        {
            // Two identical lines, to show that each line is echoed with its own error.
            const string line = "<OrderPlacementRequestLineItem><Material materialQualifier=\"OEM\">P1</Material><Quantity>1</Quantity></OrderPlacementRequestLineItem>";
            var reply = Post("OrderPlacement", "<OrderPlacementRequest><OrderPlacementRequestHeader><CustomerCode customerCodeQualifier=\"OEM\">NOSUCH</CustomerCode>"
                + "<PurchaseOrderNumber>77</PurchaseOrderNumber><RequestedDeliveryDate><Year>2026</Year><Month>6</Month><Day>1</Day></RequestedDeliveryDate>"
                + "</OrderPlacementRequestHeader><OrderPlacementRequestLineItems>" + line + line + "</OrderPlacementRequestLineItems></OrderPlacementRequest>");

            var header = reply.Descendants(T + "OrderPlacementReplyHeader").Single();
            Assert.Equal("E", header.Element(T + "MessageType").Value);
            // The header carries the code as MessageCode; ErrorCode appears only once per line.
            Assert.Equal("212", header.Element(T + "MessageCode").Value);
            // The purchase order number is echoed even though the customer is unknown.
            Assert.Equal("77", header.Element(T + "PurchaseOrderNumber").Value);
            Assert.Equal(new[] { "212", "212" }, reply.Descendants(T + "ErrorCode").Select(e => e.Value));
        }

        [Fact]
        public void OrderForKnownCustomerWritesTheOrderWithItsPricedLines()
        {
            // No TaxType, no VAT registration and no account VAT amount, so product A is inserted
            // without a tax code.
            PlaceOrder(null, 0, null, (reply, user, tag) =>
            {
                var header = reply.Descendants(T + "OrderPlacementReplyHeader").Single();
                // The reply is the assertion message, so a failure shows what the API answered.
                Assert.True(header.Element(T + "MessageType").Value != "E", reply.ToString());
                // The order, its lines at the products' prices.
                const string order = "OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = @p0)";
                // GoodsValue 52.5 = 20 x 2 + 12.5 x 1.
                Assert.Equal(1, Db.Count("User_Order_History_Header_Details", order + " AND GoodsValue = 52.5", user));
                // Each line keeps the product's unit price, not the line total.
                Assert.Equal(1, Db.Count("User_Order_History_Line_Details", order + " AND Quantity = 2 AND Price = 20", user));
                Assert.Equal(1, Db.Count("User_Order_History_Line_Details", order + " AND Quantity = 1 AND Price = 12.5", user));
            });
        }

        // Product A (20.00 x 2) at a 20 % tax code and product B (12.50 x 1) without one, 5.00
        // delivery at the standard rate of 20 %. TaxType H charges the lines' VAT (8.00); with a
        // VAT registration number in use, the account's VAT amount (10) stands for it once.
        [Theory]
        [InlineData("H", 0, null, 9)]
        [InlineData("N", 1, "10", 11)]
        public void OrderChargesVatOncePerOrderAndRepliesEachLinesNetPrice(string taxType, int vatRegistrationNumberInUse, string accountVatAmount, decimal vat)
        {
            // Both cases add 1.00 of VAT on the 5.00 delivery: 9 = 8.00 on A's 40.00 + 1.00, and
            // 11 = the account's 10 + 1.00.
            PlaceOrder(taxType, vatRegistrationNumberInUse, accountVatAmount, (reply, user, tag) =>
            {
                Assert.True(reply.Descendants(T + "OrderPlacementReplyHeader").Single().Element(T + "MessageType").Value != "E", reply.ToString());
                // The order's VAT and total: goods 52.50, VAT and delivery 5.00.
                Assert.Equal(1, Db.Count("User_Order_History_Header_Details", "UserId = @p0 AND VatValue = @p1 AND TotalValue = @p2", user, vat, 52.5m + vat + 5));
                // Each reply line's net price is its own price times its quantity.
                Assert.Equal(new[] { tag + "A 40", tag + "B 12.5" }, reply.Descendants(T + "OrderPlacementReplyLineItem").Select(l => l.Element(T + "Material").Value + " "
                    + decimal.Parse(l.Descendants(T + "MonetaryAmount").Single(a => (string)a.Attribute("qualifier") == "LineNetPrice").Value, System.Globalization.CultureInfo.InvariantCulture).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).OrderBy(s => s));
            });
        }

        // Places an order of products A (2) and B (1) for a new customer in a new country (its TaxType
        // and VatRegistrationNumberInUse given; A at a 20 % tax code when a TaxType is), whose account
        // has the VAT amount given, and hands the reply, the user and the tag to check; the rows made
        // are removed again.
        static void PlaceOrder(string taxType, int vatRegistrationNumberInUse, string accountVatAmount, Action<XDocument, int, string> check)
        {
            // Ten hex characters of a new GUID tag every name and code, which keeps these rows
            // apart from any others and from other runs.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            // Statements run in list order: each insert puts its delete at the front, so later
            // rows, which refer to earlier ones, go first.
            var cleanup = new List<string>();
            // Adds a row and the statement that removes it again (run last added first).
            Func<string, string, string, object[], int> add = (table, key, insert, values) =>
            {
                var id = Db.Sql(insert, values);
                // Insert(0, ...) puts this delete ahead of the deletes for rows made earlier.
                cleanup.Insert(0, "DELETE " + table + " WHERE " + key + " = " + id);
                return id;
            };
            // The Astute stock service answers that it holds none of the products.
            using (var astute = new FakeEndpoint())
            {
                // An empty result, so Astute reports no free stock for any product.
                astute.Reply = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetFreeStockByStringResponse xmlns=\"http://tempuri.org/\">"
                    + "<GetFreeStockByStringResult /></GetFreeStockByStringResponse></soap:Body></soap:Envelope>";
                try
                {
                    // The new country's Q7 and Q7Q codes are what the carrier rule and the ship-to
                    // party refer to; TaxType and VatRegistrationNumberInUse come from the caller.
                    var country = add("All_Countries", "CountryId", "INSERT All_Countries (CountryName, ISOCountryCode2, ISOCountryCode3, TaxType, DateTimeStamp, VatRegistrationNumberInUse, ApplyVatToRetailCustomers, " +
                        "ExtraNoOfDaysRequiredForDelivery, MaximumOrderWeight, AddressValidation, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) " +
                        "VALUES (@p0, 'Q7', 'Q7Q', @p1, GETDATE(), @p2, 0, 0, 0, 0, 0, 0, 0, 0)", new object[] { tag, taxType, vatRegistrationNumberInUse });
                    var currency = add("All_Currencies", "CurrencyId", "INSERT All_Currencies (CurrencyName, ISOCurrencyCode, DateTimeStamp) VALUES (@p0, 'TST', GETDATE())", new object[] { tag });
                    // ECommerce_Control and Company_Details are only added when their tables are
                    // empty, then pointing at the new currency and country; otherwise the existing
                    // rows stay.
                    if (Db.Count("ECommerce_Control", "1 = 1") == 0)
                        add("ECommerce_Control", "ControlId", "INSERT ECommerce_Control (NodeKey, CurrencyId, CountryId, DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, " +
                            "CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId) VALUES ('test', @p0, @p1, GETDATE(), 0, 0, 0, 0, 0)", new object[] { currency, country });
                    if (Db.Count("Company_Details", "1 = 1") == 0)
                        add("Company_Details", "CompanyId", "INSERT Company_Details (CompanyName, CountryId, WarehouseCode) VALUES (@p0, @p1, 'W1')", new object[] { tag, country });
                    // Visibility groups off (the schema's BasicSiteSettings have them on): the customer has none.
                    Db.Sql("UPDATE System_Configuration SET SystemConfigColumn6 = 'false' WHERE SystemConfigType = 'BasicSiteSettings'");
                    // Added with Add, not Insert(0), so the setting is put back only after every
                    // delete has run.
                    cleanup.Add("UPDATE System_Configuration SET SystemConfigColumn6 = 'true' WHERE SystemConfigType = 'BasicSiteSettings'");
                    int? taxCode = null;
                    if (taxType != null)
                        taxCode = add("System_Configuration", "SystemConfigID", "INSERT System_Configuration (SystemConfigType, MainCategory, SubCategory, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, DateTimeStamp) " +
                            "VALUES ('Tax Codes', 'Pricing and Promotions Settings', 'VAT Settings', @p0, 'Standard', '20', GETDATE())", new object[] { tag });
                    // An order series for OrderType.Orders, numbered by the tag.
                    add("Order_Series", "SeriesId", "INSERT Order_Series (OrderType, SeriesNumber, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", new object[] { (int)eCommerce.Domain.Enums.OrderType.Orders, tag });
                    var unitGroup = add("UnitOfMeasurement_Group", "UnitOfMeasurementGroupId", "INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", new object[] { tag });
                    var unit = add("UnitOfMeasurement", "UnitOfMeasurementId", "INSERT UnitOfMeasurement (Code, Name) VALUES (@p0, @p0)", new object[] { tag });
                    add("UnitOfMeasurement_Group_Detail", "UnitOfMeasurementGroupDetailId", "INSERT UnitOfMeasurement_Group_Detail (UnitOfMeasurementGroupId, UnitOfMeasurementId, Qty) VALUES (@p0, @p1, 1)", new object[] { unitGroup, unit });
                    // A null accountVatAmount is stored as NULL, since Db.Sql passes null as
                    // DBNull.
                    var account = add("Accounts", "AccountId", "INSERT Accounts ([Type], AccountCode, AccountName, VatAmount, PromoAuthorize, PromoOverridePrice, DateTimeStamp) VALUES ('AR Customer', @p0, @p0, @p1, 0, 0, GETDATE())", new object[] { tag, accountVatAmount });
                    var payment = add("All_Payment_Methods", "PaymentMethodID", "INSERT All_Payment_Methods (PaymentMethodBOCode) VALUES (@p0)", new object[] { tag });
                    var profile = add("PaymentProfileBO", "PaymentProfileBOID", "INSERT PaymentProfileBO (PaymentProfileBOCode) VALUES (@p0)", new object[] { tag });
                    add("PaymentProfileBOLines", "PaymentProfileBOLineId", "INSERT PaymentProfileBOLines (PaymentProfileBOID, PaymentMethodID, DefaultPaymentMethod) VALUES (@p0, @p1, 'Y')", new object[] { profile, payment });
                    // A customer user tied to the account through CustomerLookupId, with the new
                    // currency and payment profile.
                    var user = add("Users", "UserId", "INSERT Users (UserName, UserTypeFlag, CustomerLookupId, CurrencyId, PaymentProfileBOID, DateTimeStamp) VALUES (@p0, 'C', @p1, @p2, @p3, GETDATE())",
                        new object[] { tag, account, currency, profile });
                    // Both addresses use a post code inside the T1 to T9 range of the post code
                    // group made below.
                    foreach (var code in new[] { "Default", "ShipTo" })
                        add("User_Addresses", "AddressId", "INSERT User_Addresses (UserId, DeliveryCode, UserAdd1, UserTown, UserPostCode, CountryId, DateTimeStamp) VALUES (@p0, @p1, '1 Test Street', 'Town', 'T1 1AA', @p2, GETDATE())", new object[] { user, code, country });
                    var generic = add("Product_Generic", "ProductGenericId", "INSERT Product_Generic (ProductGenericCode, DateTimeStamp) VALUES (@p0, GETDATE())", new object[] { tag });
                    // Two products, A at 20.00 (at the tax code, when given) and B at 12.50.
                    foreach (var price in new[] { Tuple.Create("A", 20m, taxCode), Tuple.Create("B", 12.5m, (int?)null) })
                    {
                        var bo = add("Product_BackOffice_Links", "ProductBOId", "INSERT Product_BackOffice_Links (ProductBOCode) VALUES (@p0)", new object[] { tag + price.Item1 });
                        var product = add("Product_Detail", "ProductDetailId", "INSERT Product_Detail (ProductDetailCode, GtinNumber, ProductGenericId, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, ProductBOId, DateTimeStamp, " +
                            "CreationDate, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId, ProductDetailTaxCodeLookupId) " +
                            "VALUES (@p0, @p0, @p1, 'Y', 'Y', @p2, GETDATE(), GETDATE(), 0, 0, 0, 0, 0, 0, 0, @p3, @p4, @p5)", new object[] { tag + price.Item1, generic, bo, unitGroup, unit, price.Item3 });
                        add("Product_Prices", "ProductPriceId", "INSERT Product_Prices (ProductDetailId, UnitType, ProductPriceValue, CurrencyId, DateTimeStamp) VALUES (@p0, '1', @p1, @p2, GETDATE())", new object[] { product, price.Item2, currency });
                    }
                    // One carrier's service to the customer's post code group in the country.
                    var carrier = add("Carrier", "CarrierId", "INSERT Carrier (CarrierName, IsCarrierOwnTransport, CutOffDespatchTime) VALUES (@p0, 0, '23:59')", new object[] { tag });
                    // The service code is the tag, which each order line names as its
                    // DeliveryService.
                    var service = add("Services", "ServiceId", "INSERT Services (ServiceCode, Description, OutofStock, DeliverSunFlag, DeliverMonFlag, DeliverTueFlag, DeliverWedFlag, DeliverThurFlag, DeliverFriFlag, " +
                        "DeliverSatFlag, LeadTime, CutOffTime, AllowFreeDelivery, FreeDeliveryQualifyingValue, CalculationType, CustomerSpecific, CustomerOverride, CarrierServiceCode) " +
                        "VALUES (@p0, @p0, 'B', 1, 1, 1, 1, 1, 1, 1, 0, '23:59', 0, 0, 1, 0, 0, 'C1')", new object[] { tag });
                    // A charge of 5 for every address kind from zero value, volume and weight;
                    // this is the 5.00 in the order totals.
                    add("DeliveryCharge", "DeliveryChargeId", "INSERT DeliveryCharge (CarrierId, ServiceId, CountryId, FromValue, FromVolume, FromWeight, BillToDeliveryCharge, ShipToDeliveryCharge, " +
                        "AlternativeDeliveryCharge, CollectionAddressDeliveryCharge) VALUES (@p0, @p1, @p2, 0, 0, 0, 5, 5, 5, 5)", new object[] { carrier, service, country });
                    var area = add("Areas", "AreaId", "INSERT Areas (Code, DateTimeStamp, DeliverSunFlag, DeliverMonFlag, DeliverTueFlag, DeliverWedFlag, DeliverThurFlag, DeliverFriFlag, DeliverSatFlag) " +
                        "VALUES (@p0, GETDATE(), 1, 1, 1, 1, 1, 1, 1)", new object[] { tag });
                    var group = add("PostCodeGroups", "PostCodeGroupId", "INSERT PostCodeGroups (Code, AreaId, MaximumOrderWeight, DateTimeStamp, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) " +
                        "VALUES (@p0, @p1, 0, GETDATE(), 0, 0, 0, 0)", new object[] { tag, area });
                    add("PostCodeGroupsLine", "PostCodeGroupLineId", "INSERT PostCodeGroupsLine (FromPostCode, ToPostCode, PostCodeGroupId, NoExtraDaysRequiredForDelivery, DateTimeStamp) VALUES ('T1', 'T9', @p0, 0, GETDATE())", new object[] { group });
                    // The rule picks the carrier for country Q7, the tag's post code group and
                    // weights 0 to 1000, offering the tag's service.
                    add("CarrierAssignmentRules", "CarrierAssignmentRuleId", "INSERT CarrierAssignmentRules (CriteriaSearchOrderNo, IncludeCountries, IncludePostCodeGroups, FromWeight, ToWeight, CarrierId, AvailableServices, DateTimeStamp) " +
                        "VALUES (1, 'Q7', @p0, 0, 1000, @p1, @p0, GETDATE())", new object[] { tag, carrier });
                    // Put at the front last, so the order rows the post writes are deleted before
                    // the user, products and country they refer to.
                    cleanup.Insert(0, "DELETE Data_Exchange WHERE OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = " + user + "); " +
                                      "DELETE User_Order_History_Line_Details WHERE OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = " + user + "); " +
                                      "DELETE User_Order_History_Header_Details WHERE UserId = " + user);

                    // Each line names its product by code and the tag's delivery service.
                    var line = "<OrderPlacementRequestLineItem><Material materialQualifier=\"OEM\">{0}</Material><Quantity>{1}</Quantity><DeliveryService>" + tag + "</DeliveryService></OrderPlacementRequestLineItem>";
                    // The ship-to country is given by its three-letter code Q7Q.
                    check(Post("OrderPlacement", "<OrderPlacementRequest><OrderPlacementRequestHeader><CustomerCode customerCodeQualifier=\"OEM\">" + tag + "</CustomerCode>"
                        + "<PurchaseOrderNumber>78</PurchaseOrderNumber><PurchaseOrderReference>" + tag + "</PurchaseOrderReference><PurchaseOrderDate><Year>2026</Year><Month>6</Month><Day>1</Day></PurchaseOrderDate>"
                        + "<RequestedDeliveryDate><Year>2026</Year><Month>6</Month><Day>8</Day></RequestedDeliveryDate>"
                        + "<ShipToParty><Party><Street>1 Test Street</Street><City>Town</City><PostalCode>T1 1AA</PostalCode><CountryCode>Q7Q</CountryCode><PhoneNumber>0123</PhoneNumber></Party></ShipToParty>"
                        + "</OrderPlacementRequestHeader><OrderPlacementRequestLineItems>" + string.Format(line, tag + "A", 2) + string.Format(line, tag + "B", 1)
                        + "</OrderPlacementRequestLineItems></OrderPlacementRequest>", astute.Url), user, tag);
                }
                finally
                {
                    // Runs each collected statement in list order once the check has passed or
                    // thrown.
                    cleanup.ForEach(statement => Db.Sql(statement));
                }
            }
        }
    }
}
