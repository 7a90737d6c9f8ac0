/*
 * Runs the ERP integration jobs of several versions end to end against a real database, with the
 * ERP web service answered by a local fake endpoint whose URL is stored in the ERP credentials
 * row. xUnit builds the class once per test, so each test gets its own fake and its own
 * credentials row, which Dispose deletes. A test sets the fake's reply, seeds the rows its job
 * needs and runs an integration entry point. It then asserts on database rows, on the requests the
 * fake recorded or on mail files. Tests that seed rows tag them with a random string or keep their
 * ids, and delete them in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Integration.Services.Common;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Sage
{
    // The Sage 1000 jobs through the facades the integration start runs, against the database at the
    // NORDEMEXDbContext connection string, with Sage answered by a FakeEndpoint that the ERP
    // credentials row names. Each test removes the rows it adds.
    public partial class SageJobsTests : IDisposable
    {
        /// <summary>
        /// The fake's URL goes into the credentials row, and the fake records each request body in
        /// Requests, which the tests search.
        /// </summary>
        private readonly FakeEndpoint sage = new FakeEndpoint();
        /// <summary>
        /// Id returned by the constructor's insert; Dispose deletes by it, and one test rewrites
        /// this row's version column through it.
        /// </summary>
        private readonly int credentials;

        public SageJobsTests()
        {
            // Deleting every existing ERP credentials row first leaves only this one for the
            // integrations to read. Its first column names the version and its second column holds
            // the fake's URL.
            credentials = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ERP Credentials'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
                              "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'Sagev1000', @p0, GETDATE())", sage.Url);
        }

        public void Dispose()
        {
            Sql("DELETE System_Configuration WHERE SystemConfigID = @p0", credentials);
            sage.Dispose();
        }

        /// <summary>
        /// Builds a SOAP 1.1 envelope whose body nests operation+"Response", then the result
        /// element, then operation+"Result" around the rows. For example, "GetFreeStock" and
        /// "stockResponse" give GetFreeStockResponse &gt; stockResponse &gt; GetFreeStockResult
        /// &gt; rows. The rows are inserted unescaped, so callers pass ready XML.
        /// </summary>
        private static string Reply(string operation, string result, string rows)
        {
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + operation + "Response xmlns=\"http://fusion.com/sagedatav1/\"><" +
                   result + "><" + operation + "Result>" + rows + "</" + operation + "Result></" + result + "></" + operation + "Response></s:Body></s:Envelope>";
        }

        [Fact]
        public void V1FreeStockIsTheFirstRowsQuantityOrMinusOneWithoutRows()
        {
            var sage1 = new SageIntegration(ConnectionString);

            // Two rows come back, and the expected 12.5 is the first row's quantity, so the second
            // row's 3 is neither summed nor used.
            sage.Reply = Reply("GetFreeStock", "stockResponse", "<row><FreeStockQuantity>12.5</FreeStockQuantity></row><row><FreeStockQuantity>3</FreeStockQuantity></row>");
            Assert.Equal(12.5m, sage1.GetFreeStockLevelAsValue("SKU-1", "01"));
            // An empty result element with no row must yield -1.
            sage.Reply = Reply("GetFreeStock", "stockResponse", "");
            Assert.Equal(-1m, sage1.GetFreeStockLevelAsValue("SKU-2", "01"));
            // Only the first call's request is checked: item code and warehouse code are sent as
            // adjacent elements, in that order.
            Assert.Contains("<ItemCode>SKU-1</ItemCode><WhsCode>01</WhsCode>", sage.Requests[0]);
        }

        // A price pointer that cannot be saved (it names no customer) fails the run.
        [Fact]
        public void V1PricePointerImportWithAPointerItCannotSaveIsRecordedFailed()
        {
            // AddJob's result is matched below as the ServiceConfigurationId of this job's
            // exchanges.
            var job = AddJob("Sagev1000", "ImportPricePointers");
            // The row's CustomerCode element is empty, which makes this the pointer the import
            // cannot save.
            sage.Reply = Reply("GetPricePointers", "pricePointerResponse",
                "<row><PriceListName>TRADE</PriceListName><CustomerCode></CustomerCode><ModifiedDate>2024-05-06 07:08:09</ModifiedDate><PriceType>M</PriceType><UpdateType>I</UpdateType></row>");
            try
            {
                new SageIntegration(ConnectionString).ImportPricePointers(null);

                // Exactly one exchange of the job must be in Failed status and also have its
                // Failed flag set.
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND Failed = 1", job, (int)DataExchangeStatusType.Failed));
            }
            finally
            {
                RemoveJob(job);
            }
        }

        [Fact]
        public void V2RunPurgesOldExchangesOfItsTypeWithTheirLogsAndKeepsPendingOnes()
        {
            var job = AddJob("Sagev1000v2", "PurgeLogs");
            // A job of another version with the same task: the v2 purge must leave its old
            // exchange alone.
            var v3Job = AddJob("Sagev1000v3", "PurgeLogs");
            // The parameters are the job id, the status and the timestamp, and Sql's result for
            // each insert is used as the new DataExchangeId.
            const string exchange = "INSERT Data_Exchange (ServiceConfigurationId, Status, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, 0, @p2)";
            // This exchange is Complete and 31 days old, so it is the only row expected to be
            // purged, together with the audit and message rows added next.
            var old = Sql(exchange, job, (int)DataExchangeStatusType.Complete, DateTime.Today.AddDays(-31));
            Sql("INSERT Data_Exchange_Audit (DataExchangeId, AuditMessage, DateTimeStamp) VALUES (@p0, 'a', GETDATE()); INSERT Data_Exchange_Message (DataExchangeId) VALUES (@p0)", old);
            // Each kept exchange differs from the purged one in a single way: it is still Pending,
            // or it is only 29 days old, or it belongs to the v3 job. So the expected cutoff lies
            // between 29 and 31 days, and it applies only to non-pending exchanges of the running
            // job.
            var kept = new object[]
            {
                Sql(exchange, job, (int)DataExchangeStatusType.Pending, DateTime.Today.AddDays(-31)),
                Sql(exchange, job, (int)DataExchangeStatusType.Complete, DateTime.Today.AddDays(-29)),
                Sql(exchange, v3Job, (int)DataExchangeStatusType.Complete, DateTime.Today.AddDays(-31))
            };
            try
            {
                new Sagev1000v2Integration(ConnectionString).Execute();

                // The three counts are summed, so any row left in the exchange table or in either
                // child table fails the test.
                Assert.Equal(0, Count("Data_Exchange_Audit", "DataExchangeId = @p0", old) + Count("Data_Exchange_Message", "DataExchangeId = @p0", old) + Count("Data_Exchange", "DataExchangeId = @p0", old));
                // The kept array is spread as the params values @p0 to @p2.
                Assert.Equal(3, Count("Data_Exchange", "DataExchangeId IN (@p0, @p1, @p2)", kept));
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Deleted = 1", job));
            }
            finally
            {
                RemoveJob(job);
                RemoveJob(v3Job);
            }
        }

        // Price rows sent newest first move the job's update date to the newest row's, not the last one's.
        [Fact]
        public void V2PriceListImportMovesTheJobsUpdateDateToTheNewestRow()
        {
            var job = AddJob("Sagev1000v2", "ImportPriceList");
            Func<string, string> price = changed => "<row><PriceListName>SAGETEST-PL</PriceListName><PriceListCurrency>XXX</PriceListCurrency><ProductCode>SKU-1</ProductCode><ModifiedDate>" + changed + "</ModifiedDate></row>";
            // ReplyTo builds each reply when a request arrives. The first request gets two price
            // rows, newer first, and every later request gets an empty result, so a further call
            // by the import returns no rows.
            sage.ReplyTo = request => Reply("GetPriceLists", "priceListResponse", sage.Requests.Count == 1 ? price("2024-05-07 07:08:09") + price("2024-05-06 07:08:09") : "");
            try
            {
                new Sagev1000v2Integration(ConnectionString).ImportPriceLists(null);

                // The older row falls a full day before the midnight bound, so only the newer
                // row's time can satisfy "greater than".
                Assert.Equal(1, Count("Service_Configuration", "ServiceConfigurationId = @p0 AND LatestServiceUpdateDateTimeStamp > @p1", job, new DateTime(2024, 5, 7)));
            }
            finally
            {
                RemoveJob(job);
            }
        }

        // A promotional price at a new quantity below the ninth of nine tiers takes its place, and the ninth drops off.
        [Fact]
        public void V3PromotionalPriceAtANewQuantityJoinsALineWithNineTiers()
        {
            // Every seeded row is named by this 12-character hex tag, so cleanup can delete by it
            // without touching other data.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            var job = AddJob("Sagev1000v3", "ImportPriceList");
            // The id is 1000 above the sum of the largest back-office link id and the largest
            // product detail id, so it is free in both tables. For example, maxima of 50 and 70
            // give 1120. The same value serves as both keys.
            var id = Sql("SELECT 1000 + (SELECT COALESCE(MAX(ProductBOId), 0) FROM Product_BackOffice_Links) + (SELECT COALESCE(MAX(ProductDetailId), 0) FROM Product_Detail)");
            // Seeds a company, control, back-office code, currency (ISO TSV), unit and unit group,
            // product link and detail, a type P price list and price detail, promotion lookup
            // rows, a promotion, a header and one line. MAX subqueries resolve each foreign key
            // from the row just inserted under the unique tag. The line's nine tier quantities are
            // 1 to 8 and then 10, each at price 9.
            Sql("INSERT Company_Details (CompanyName, WarehouseCode) VALUES (@p0, '01'); INSERT ECommerce_Control (NodeKey, DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId) VALUES (@p0, GETDATE(), 0, 0, 0, 0, 0); " +
                "INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, DateTimeStamp) VALUES ('ERP System Setup', 'Back Office System Codes', 'Back Office System Codes', @p0, GETDATE()); " +
                "INSERT All_Currencies (CurrencyName, ISOCurrencyCode, DateTimeStamp) VALUES (@p0, 'TSV', GETDATE()); INSERT UnitOfMeasurement_Group (Name) VALUES (@p0); INSERT UnitOfMeasurement (Code, Name) VALUES (@p0, @p0); " +
                "INSERT Product_BackOffice_Links (ProductBOId, ProductBOCode) VALUES (@p1, @p0); INSERT Product_Detail (ProductDetailId, ProductDetailCode, ProductBOId, DateTimeStamp, CreationDate, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                "SELECT @p1, @p0, @p1, GETDATE(), GETDATE(), 0, 0, 0, 0, 0, 0, 0, (SELECT MAX(UnitOfMeasurementGroupId) FROM UnitOfMeasurement_Group WHERE Name = @p0), MAX(UnitOfMeasurementId) FROM UnitOfMeasurement WHERE Code = @p0; " +
                "INSERT Price_List (Code, PriceType, FromDate, ToDate, CurrencyId, DateTimeStamp) SELECT @p0, 'P', '2000-01-01', '2100-01-01', MAX(CurrencyId), GETDATE() FROM All_Currencies WHERE CurrencyName = @p0; " +
                "INSERT Price_Detail (PriceListId, ProductCode, Indicator, PriceType, DateTimeStamp, UnitOfMeasurementId) SELECT MAX(l.PriceListId), @p0, 'P', 'P', GETDATE(), MAX(u.UnitOfMeasurementId) FROM Price_List l, UnitOfMeasurement u WHERE l.Code = @p0 AND u.Code = @p0; " +
                "INSERT Promotion_Type (Code, Description, DateTimeStamp) VALUES (@p0, 'product', GETDATE()); INSERT Promotion_Offer_Type (Code, Description, DateTimeStamp) VALUES (@p0, 'Special Price', GETDATE()); INSERT Promotion_Price_Offer_Type (Code, Description, DateTimeStamp) VALUES (@p0, 'Price', GETDATE()); " +
                "INSERT Promotion (PromotionCode, FromDate, ToDate, CurrencyId, DateTimeStamp) SELECT @p0, '2000-01-01', '2100-01-01', MAX(CurrencyId), GETDATE() FROM All_Currencies WHERE CurrencyName = @p0; " +
                "INSERT Promotion_Header (PromotionId, PromotionTypeId, ProductBOId, CustomerTypeFlag, OverrideSpecialPrices, WebOnly, DateTimeStamp) SELECT MAX(p.PromotionId), MAX(t.PromotionTypeId), @p1, 'U', 0, 0, GETDATE() FROM Promotion p, Promotion_Type t WHERE p.PromotionCode = @p0 AND t.Code = @p0; " +
                "INSERT Promotion_Line (PromotionHeaderId, PromotionOfferTypeId, ProductBOId, Quantity1, Quantity2, Quantity3, Quantity4, Quantity5, Quantity6, Quantity7, Quantity8, Quantity9, PriceOrDiscount1, PriceOrDiscount2, PriceOrDiscount3, PriceOrDiscount4, " +
                "PriceOrDiscount5, PriceOrDiscount6, PriceOrDiscount7, PriceOrDiscount8, PriceOrDiscount9, Quantity, Price, Multiples, QuantityLimit, QuantityTaken, DateTimeStamp, UnitOfMeasurementId) SELECT MAX(h.PromotionHeaderId), MAX(o.PromotionOfferTypeId), @p1, " +
                "1, 2, 3, 4, 5, 6, 7, 8, 10, 9, 9, 9, 9, 9, 9, 9, 9, 9, 0, 0, 0, 0, 0, GETDATE(), MAX(u.UnitOfMeasurementId) FROM Promotion_Header h, Promotion_Offer_Type o, UnitOfMeasurement u WHERE h.ProductBOId = @p1 AND o.Code = @p0 AND u.Code = @p0", tag, id);
            // One price row for the product at quantity 9 and price 4.5, which lies between the
            // tiers at 8 and 10.
            sage.Reply = Reply("GetPriceLists", "priceListResponse", "<row><ModifiedDate>2024-05-06 07:08:09</ModifiedDate><PriceListName>" + tag + "</PriceListName><PriceListCurrency>TSV</PriceListCurrency><Price>4.5</Price><ProductCode>" + tag +
                               "</ProductCode><UpdateType>I</UpdateType><PriceType>P</PriceType><Quantity>9</Quantity></row>");
            try
            {
                new Sagev1000v3Integration(ConnectionString).ImportPriceLists(null);

                // After the insert, the tiers read 1 to 8 and then 9, so tier 9 holds the new
                // quantity at 4.5 and the old tier at quantity 10 has no slot left.
                Assert.Equal(1, Count("Promotion_Line", "ProductBOId = @p0 AND Quantity8 = 8 AND Quantity9 = 9 AND PriceOrDiscount9 = 4.5", id));
            }
            finally
            {
                RemoveJob(job);
                // Children are deleted before their parents so foreign keys do not block the
                // deletes: lines before headers, price breaks before their price details, details
                // before the list, and the product detail before its link.
                Sql("DELETE Promotion_Line WHERE ProductBOId = @p1; DELETE Promotion_Header WHERE ProductBOId = @p1; DELETE Promotion WHERE PromotionCode = @p0; DELETE Promotion_Type WHERE Code = @p0; DELETE Promotion_Offer_Type WHERE Code = @p0; " +
                    "DELETE Promotion_Price_Offer_Type WHERE Code = @p0; DELETE Price_Break WHERE PriceDetailId IN (SELECT PriceDetailId FROM Price_Detail WHERE ProductCode = @p0); DELETE Price_Detail WHERE ProductCode = @p0; DELETE Price_List WHERE Code = @p0; " +
                    "DELETE Product_Detail WHERE ProductDetailId = @p1; DELETE Product_BackOffice_Links WHERE ProductBOId = @p1; DELETE UnitOfMeasurement WHERE Code = @p0; DELETE UnitOfMeasurement_Group WHERE Name = @p0; DELETE All_Currencies WHERE CurrencyName = @p0; " +
                    "DELETE System_Configuration WHERE SystemConfigColumn1 = @p0; DELETE ECommerce_Control WHERE NodeKey = @p0; DELETE Company_Details WHERE CompanyName = @p0", tag, id);
            }
        }

        [Fact]
        public void V3OrderHistoryAsksSageForTheCustomersMonthsAndReadsTheHeaders()
        {
            sage.Reply = Reply("GetSalesOrderHeaders", "orderHeaderResponse", "<row><OrderNumber>SO1</OrderNumber></row>");

            // The arguments are the customer account, the contact code and the months of history,
            // as the request check below shows.
            var result = new Sagev1000v3Integration(ConnectionString).GetSalesOrderHeader("C1", "P1", "6");

            Assert.Equal("SO1", result.SageResult.Single().OrderNumber);
            // The request must carry the elements in the order account, months, contact, which
            // differs from the order of the arguments.
            Assert.Contains("<CustomerAccount>C1</CustomerAccount><MonthsOfHistory>6</MonthsOfHistory><ContactCode>P1</ContactCode>", sage.Requests[0]);
        }

        // The site's order id is read from each v3 header's customer code, as the other versions read it.
        [Fact]
        public void V3OrderHistoryTakesEachOrdersSiteIdFromItsCustomerCode()
        {
            // Sets this test's credentials row to the v3 version, so the order lookup below, which
            // is given no connection string, runs as v3.
            Sql("UPDATE System_Configuration SET SystemConfigColumn1 = 'Sagev1000v3' WHERE SystemConfigID = @p0", credentials);
            sage.Reply = Reply("GetSalesOrderHeaders", "orderHeaderResponse", "<row><OrderDate>2024-05-04</OrderDate><OrderNumber>SO1</OrderNumber><CustomerCode>123</CustomerCode><OrderTotal>1</OrderTotal></row>");

            var orders = new GetServiceOrders().GetSalesOrders(new User { UserName = "P1" }, "6", "", new UserOrderHistoryHeaderRepository(new NORDEMEXDbContext()), null, false, "C1");

            // The header's customer code 123 becomes the order's Id, so here it must be an integer
            // string.
            Assert.Equal(123, orders.Single().Id);
        }

        // A despatch of an Amazon order sets it complete on ChannelUnity (the FakeEndpoint at
        // ChannelUnityEventUrl), shipped now: UTC on the 24-hour clock.
        [Fact]
        public void V3DespatchOfAnAmazonOrderTellsChannelUnityItShippedNow()
        {
            // Sixteen hex characters of a GUID, used as the carrier name, the user name, the order
            // reference and the company name.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 16);
            var job = AddJob("Sagev1000v3", "GetSalesOrderDespatches");
            // The id of this third-party settings row is kept for cleanup.
            var cu = Sql("INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, SystemConfigColumn5, SystemConfigColumn6, SystemConfigColumn7, SystemConfigColumn8, SystemConfigColumn9, SystemConfigColumn10, DateTimeStamp) " +
                         "VALUES ('3rd Party Integrations', 'ChannelUnity', 'ChannelUnity', 'm', 'u', 'p', 'k', 'http://127.0.0.1/shop', 's', '1', '2', '1', 'A1', GETDATE())");
            var carrier = Sql("INSERT Carrier (CarrierName, TrackingURL, IsCarrierOwnTransport, CutOffDespatchTime) VALUES (@p0, 'http://track.test/', 0, '16:00')", tag);
            var user = Sql("INSERT Users (UserName, UserEmailAddress, DateTimeStamp) VALUES (@p0, 'amazon@shop.test', GETDATE())", tag);
            var series = Sql("INSERT Order_Series (SeriesNumber, DateTimeStamp) VALUES ('T', GETDATE())");
            // The order's reference is the tag, its type is the marketplace order type and its
            // status is still Ordered, and it belongs to the tagged user.
            var order = Sql("INSERT User_Order_History_Header_Details (UserId, SeriesId, OrderReference, OrderType, OrderStatusType, DateTimeStamp, CanEdit, DiscountAmnt, DiscountPerc, ChargeGoodsAmount, ChargeVatAmount) VALUES (@p0, @p1, @p2, @p3, @p4, GETDATE(), 0, 0, 0, 0, 0)",
                            user, series, tag, (int)OrderType.Amazon, (int)OrderStatusType.Ordered);
            var company = Sql("INSERT Company_Details (CompanyName) VALUES (@p0)", tag);
            // The despatch row links to the seeded data through the tag, used as user code,
            // customer code and shipper (the carrier name). Its change date is not the shipment
            // date the test checks.
            sage.Reply = Reply("GetSalesOrderDespatches", "orderDespatchesResponse", "<row><DespatchChangeDate>2026-01-01</DespatchChangeDate><UserCode>" + tag + "</UserCode><CustomerCode>" + tag + "</CustomerCode><OrderNo>SO1</OrderNo><Shipper>" + tag + "</Shipper></row>");
            try
            {
                // A second fake endpoint on fixed port 18092 answers every call with an OK status,
                // and the using block disposes it before cleanup.
                using (var channelUnity = new FakeEndpoint(18092) { Reply = "<ChannelUnity><Status>OK</Status></ChannelUnity>" })
                {
                    new Sagev1000v3Integration(ConnectionString).GetSalesOrderDespatch(null);

                    // Single() requires exactly one call to this endpoint, and the shipment date
                    // is cut from that call's body.
                    var shipped = Regex.Match(channelUnity.Requests.Single(), "<ShipmentDate>(.*)</ShipmentDate>").Groups[1].Value;
                    // The date must carry a numeric offset (zzz, such as +00:00) and a 24-hour HH.
                    // Converted to UTC, it must fall within the last minute, so a local time with
                    // the wrong offset, or a 12-hour value in the afternoon, lands outside.
                    Assert.InRange(DateTime.ParseExact(shipped, "yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture).ToUniversalTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
                }
            }
            finally
            {
                RemoveJob(job);
                // The order is deleted before the series and the user it references.
                Sql("DELETE User_Order_History_Header_Details WHERE OrderId = @p0; DELETE Order_Series WHERE SeriesId = @p1; " +
                    "DELETE Users WHERE UserId = @p2; DELETE Carrier WHERE CarrierId = @p3; DELETE System_Configuration WHERE SystemConfigID = @p4; DELETE Company_Details WHERE CompanyId = @p5", order, series, user, carrier, cu, company);
            }
        }

        // A despatch is mailed to its user through the 'Order Despatch' template (v1); v4 refuses one
        // whose carrier is unknown.
        [Fact]
        public void V1DespatchIsMailedToItsUserAndV4RefusesOneWithAnUnknownCarrier()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            // One despatch job per version, so each version's run finds its despatch task.
            var jobs = new[] { AddJob("Sagev1000", "GetSalesOrderDespatches"), AddJob("Sagev1000v4", "GetSalesOrderDespatches") };
            var company = Sql("INSERT Company_Details (CompanyName, CompanyEmailSupport, DateTimeStamp) VALUES (@p0, 'shop@despatch.example', GETDATE())", tag);
            // The users are tag+"v1" and tag+"v4", each with an address built from its name, and
            // they match the UserCode in each version's despatch row.
            foreach (var user in new[] { "v1", "v4" })
                Sql("INSERT Users (UserName, UserEmailAddress, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", tag + user, tag + user + "@despatch.example");
            // Builds one despatch reply for the given user suffix; the shipper argument is
            // inserted as raw element text and may be empty.
            Func<string, string, string> despatch = (user, shipper) => Reply("GetSalesOrderDespatches", "orderDespatchesResponse",
                "<row><DespatchChangeDate>2024-05-06 07:08:09</DespatchChangeDate><UserCode>" + tag + user + "</UserCode><OrderNo>SO-" + user + "</OrderNo>" + shipper + "</row>");
            try
            {
                // The SMTP sink writes each sent mail as a file under DataFile, and those files
                // are read back below.
                using (var smtp = StandIn.Smtp())
                {
                    // The v1 despatch has no Shipper element at all.
                    sage.Reply = despatch("v1", "");
                    new SageIntegration(ConnectionString).Execute();
                    // This shipper matches no carrier row, which is the case v4 refuses.
                    sage.Reply = despatch("v4", "<Shipper>Nobody</Shipper>");
                    new Sagev1000v4Integration(ConnectionString).Execute();

                    var mails = Directory.GetFiles(smtp.DataFile).Select(File.ReadAllText).ToList();
                    Assert.Contains(mails, mail => mail.Contains("To: " + tag + "v1@despatch.example"));
                    // No mail may mention the v4 user anywhere, not only in its To header.
                    Assert.DoesNotContain(mails, mail => mail.Contains(tag + "v4"));
                    // The refused despatch leaves one exchange of the v4 job with Added 0 and
                    // Failed 1.
                    Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Added = 0 AND Failed = 1", jobs[1]));
                }
            }
            finally
            {
                foreach (var job in jobs)
                    RemoveJob(job);
                // The LIKE on the tag prefix removes both users and any communication recorded for
                // their addresses.
                Sql("DELETE Communications WHERE EmailAddress LIKE @p0; DELETE Users WHERE UserName LIKE @p0; DELETE Company_Details WHERE CompanyId = @p1", tag + "%", company);
            }
        }

        // The job's update date becomes the latest despatch's change date, whatever the order Sage
        // sends them in, so the next run does not fetch and mail the later one again.
        [Fact]
        public void V1DespatchesMoveTheJobsUpdateDateToTheLatestDespatch()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            var job = AddJob("Sagev1000", "GetSalesOrderDespatches");
            var company = Sql("INSERT Company_Details (CompanyName, CompanyEmailSupport, DateTimeStamp) VALUES (@p0, 'shop@despatch.example', GETDATE())", tag);
            Sql("INSERT Users (UserName, UserEmailAddress, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", tag, tag + "@despatch.example");
            Func<string, string, string> despatch = (order, changed) =>
                "<row><DespatchChangeDate>" + changed + "</DespatchChangeDate><UserCode>" + tag + "</UserCode><OrderNo>" + order + "</OrderNo></row>";
            // The later despatch is sent first, so a date taken from the last row would move the
            // job's date back a day.
            sage.Reply = Reply("GetSalesOrderDespatches", "orderDespatchesResponse", despatch("SO-2", "2024-05-07 07:08:09") + despatch("SO-1", "2024-05-06 07:08:09"));
            try
            {
                // The mail sink only has to exist during the run, and its files are not checked.
                using (StandIn.Smtp())
                    new SageIntegration(ConnectionString).GetSalesOrderDespatch(null);

                // Equality with the later row's exact second checks that the full timestamp is
                // stored, not only its day.
                Assert.Equal(1, Count("Service_Configuration", "ServiceConfigurationId = @p0 AND LatestServiceUpdateDateTimeStamp = @p1", job, new DateTime(2024, 5, 7, 7, 8, 9)));
            }
            finally
            {
                RemoveJob(job);
                Sql("DELETE Communications WHERE EmailAddress LIKE @p0; DELETE Users WHERE UserName LIKE @p0; DELETE Company_Details WHERE CompanyId = @p1", tag + "%", company);
            }
        }

        // The run's imports share one try, so a failing step before the despatches skips them.
        [Fact]
        public void V4RunGoesOnToTheDespatchesAndAsksSageForThoseSinceTheJobsLastUpdate()
        {
            var job = AddJob("Sagev1000v4", "GetSalesOrderDespatches");
            // An empty reply means no despatches, so the step has nothing to import.
            sage.Reply = Reply("GetSalesOrderDespatches", "orderDespatchesResponse", "");
            try
            {
                // Execute runs the whole v4 sequence, and Single() below requires the despatch
                // request to be the only request the fake receives.
                new Sagev1000v4Integration(ConnectionString).Execute();

                // A job that has no recorded update sends a floor date, formatted with no
                // separators between hours, minutes and seconds and with milliseconds after the
                // dot.
                Assert.Contains("<UpdateDate>2000-01-01 000000.000</UpdateDate>", sage.Requests.Single());
                // The run must record one exchange of the job in Complete status.
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1", job, (int)DataExchangeStatusType.Complete));
            }
            finally
            {
                RemoveJob(job);
            }
        }
    }
}
