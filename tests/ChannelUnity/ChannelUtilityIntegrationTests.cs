/*
 * Runs ChannelUtilityIntegration.Execute against a SQL database seeded through the Db helper, with
 * a FakeEndpoint on port 18092 answering ChannelUnity, and then checks two things: the request
 * bodies the endpoint captured, and the Data_Exchange and order rows the run wrote. Each test adds
 * its own job with Db.AddJob. Each deletes every ChannelUnity System_Configuration row and inserts
 * its own, so the run reads only that one. In a finally block each test deletes the rows it added,
 * with rows that refer to others going before the rows they refer to.
 */
using System;
using System.Net;
using System.Web;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using Xunit;

namespace NORDEMEX.Tests.ChannelUnity
{
    // ChannelUtilityIntegration.Execute as the integration start runs it, with ChannelUnity
    // answered by a FakeEndpoint at the appSettings ChannelUnityEventUrl of tests/App.config.
    public class ChannelUtilityIntegrationTests
    {
        // The groups are sent as ChannelUnity categories; only its "OK" makes the run a success.
        [Theory]
        [InlineData(" ok ", DataExchangeStatusType.Processed)]
        [InlineData("Invalid merchant", DataExchangeStatusType.Error)]
        public void ExecuteSendsTheGroupsAsCategoriesAndRecordsChannelUnitysAnswer(string status, DataExchangeStatusType recorded)
        {
            // Sixteen hex characters of a fresh Guid. They serve as both the merchant name and the
            // group name, so the request assertions below can find exactly these values.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 16);
            // The returned id is the ServiceConfigurationId that the Data_Exchange count below
            // filters on.
            var job = Db.AddJob("ChannelUtility", "SendCategoryData");
            // SystemConfigColumn1 carries the tag, which is expected back as MerchantName. The
            // returned SystemConfigID is what the finally block deletes.
            var account = Db.Sql("DELETE System_Configuration WHERE SystemConfigType = 'ChannelUnity'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, SystemConfigColumn5, SystemConfigColumn6, SystemConfigColumn7, SystemConfigColumn8, SystemConfigColumn9, DateTimeStamp) " +
                                 "VALUES ('3rd Party Integrations', 'ChannelUnity', 'ChannelUnity', @p0, 'u', 'p', 'k', 'http://127.0.0.1/shop', 's', '1', '2', '1', GETDATE())", tag);
            var group = Db.Sql("INSERT All_Groups (GroupName, DateTimeStamp, ProductLayoutType) VALUES (@p0, GETDATE(), 0)", tag);
            // The group gets one Product_Links row by GroupId. Its ProductDetailLinkId is kept for
            // the cleanup.
            var link = Db.Sql("INSERT Product_Links (GroupId, DateTimeStamp) VALUES (@p0, GETDATE())", group);
            try
            {
                // With the theory's " ok " the run is still recorded as Processed, so the status
                // is compared after trimming and without regard to case. "Invalid merchant" gives
                // Error.
                using (var channelUnity = new FakeEndpoint(18092) { Reply = "<ChannelUnity><Status>" + status + "</Status></ChannelUnity>" })
                {
                    new ChannelUtilityIntegration(Db.ConnectionString).Execute();

                    // Assert.Single requires that the whole run made exactly one post to the
                    // endpoint.
                    var request = Assert.Single(channelUnity.Requests);
                    Assert.Contains("<MerchantName>" + tag + "</MerchantName>", request);
                    Assert.Contains("<RequestType>CategoryData</RequestType>", request);
                    Assert.Contains("<ID>" + (group == 1 ? 111111 : group) + "</ID>", request);
                    // The category's Name is the group's GroupName, which is the tag.
                    Assert.Contains("<Name>" + tag + "</Name>", request);
                }
                // Counted after the endpoint is disposed. Exactly one Data_Exchange row of this
                // job must carry the expected status.
                Assert.Equal(1, Db.Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1", job, (int)recorded));
            }
            finally
            {
                Db.RemoveJob(job);
                // The link row is deleted before the group it points at. The config row is deleted
                // by the id the insert returned.
                Db.Sql("DELETE Product_Links WHERE ProductDetailLinkId = @p0; DELETE All_Groups WHERE GroupId = @p1; DELETE System_Configuration WHERE SystemConfigID = @p2", link, group, account);
            }
        }

        // The Amazon orders of the ChannelUnity stand-in's data (stubs/Services, started on a free
        // port; the FakeEndpoint at ChannelUnityEventUrl hands each post on to it) become web orders
        // of the Amazon channel user, once: the stand-in answers a second run with no order.
        [Fact]
        public void GetAmazonOrdersImportsTheStandInsNewOrdersAsWebOrders()
        {
            var job = Db.AddJob("ChannelUtility", "GetAmazonOrders");
            var country = Db.Sql("INSERT All_Countries (CountryName, DateTimeStamp, VatRegistrationNumberInUse, ApplyVatToRetailCustomers, ExtraNoOfDaysRequiredForDelivery, MaximumOrderWeight, AddressValidation, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) " +
                                 "VALUES ('Testland', GETDATE(), 0, 1, 0, 0, 0, 0, 0, 0, 0)");
            // Carrier, service and country are joined by one DeliveryCharge row. The id of that
            // row is what imported orders are expected to carry.
            var carrier = Db.Sql("INSERT Carrier (IsCarrierOwnTransport, CutOffDespatchTime) VALUES (0, '16:00')");
            var service = Db.Sql("INSERT Services (DeliverSunFlag, DeliverMonFlag, DeliverTueFlag, DeliverWedFlag, DeliverThurFlag, DeliverFriFlag, DeliverSatFlag, LeadTime, CutOffTime, AllowFreeDelivery, FreeDeliveryQualifyingValue, CalculationType, CustomerSpecific, CustomerOverride) " +
                                 "VALUES (0, 1, 1, 1, 1, 1, 0, 1, '16:00', 0, 0, 0, 0, 0)");
            var charge = Db.Sql("INSERT DeliveryCharge (CarrierId, ServiceId, CountryId, FromValue, FromVolume, AlternativeDeliveryCharge, CollectionAddressDeliveryCharge, FromWeight, BillToDeliveryCharge, ShipToDeliveryCharge) VALUES (@p0, @p1, @p2, 0, 0, 0, 0, 0, 0, 0)", carrier, service, country);
            // SystemConfigColumn9 takes the DeliveryCharge id as text. The DeliveryChargeId =
            // charge assertion below shows the import reads its delivery charge from that column.
            var account = Db.Sql("DELETE System_Configuration WHERE SystemConfigType = 'ChannelUnity'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, SystemConfigColumn5, SystemConfigColumn6, SystemConfigColumn7, SystemConfigColumn8, SystemConfigColumn9, SystemConfigColumn10, DateTimeStamp) " +
                                 "VALUES ('3rd Party Integrations', 'ChannelUnity', 'ChannelUnity', 'test-merchant', 'test-user', 'test-password', 'test-key', 'http://127.0.0.1/shop', 's', '1', '2', @p0, 'T101', GETDATE())", charge.ToString());
            var company = Db.Sql("INSERT Company_Details (CompanyName, WarehouseCode, DateTimeStamp) VALUES ('ChannelUnity test', '01', GETDATE())");
            // New orders take series 0 (OrderManagementCU sets none).
            Db.Sql("SET IDENTITY_INSERT Order_Series ON; INSERT Order_Series (SeriesId, SeriesNumber, DateTimeStamp) VALUES (0, 'T', GETDATE()); SET IDENTITY_INSERT Order_Series OFF");
            // Every assertion below counts orders by this user's id.
            var amazon = Db.Sql("INSERT Users (UserName, UserTypeFlag, DateTimeStamp) VALUES ('amazon@channelunity.test', 'Z', GETDATE())");
            // The user gets two addresses, one with DeliveryCode 'Default' and one with 'ShipTo'.
            Db.Sql("INSERT User_Addresses (UserId, DeliveryCode, UserAdd1, DateTimeStamp) VALUES (@p0, 'Default', 'a', GETDATE()); INSERT User_Addresses (UserId, DeliveryCode, UserAdd1, DateTimeStamp) VALUES (@p0, 'ShipTo', 'b', GETDATE())", amazon);
            try
            {
                // StandIn serves the orders data file; its Url is the base that event.php is
                // appended to. The FakeEndpoint relays each captured request: it takes the text
                // after the first "message=" (IndexOf plus 8, the length of "message="),
                // URL-encodes it, posts it as the message form field to event.php, and returns the
                // StandIn's reply as its own.
                using (var channelUnity = new StandIn("Services", "ChannelUnity", "tests/ChannelUnity/ChannelUnityOrders.json"))
                using (new FakeEndpoint(18092) { ReplyTo = request => new WebClient().UploadString(channelUnity.Url + "event.php", "message=" + HttpUtility.UrlEncode(request.Substring(request.IndexOf("message=") + 8))) })
                {
                    new ChannelUtilityIntegration(Db.ConnectionString).Execute();
                    // The job's LatestServiceUpdateDateTimeStamp is moved back to 2000-01-01
                    // before the second Execute. The asserts below count two Processed rows for
                    // the job, one with Added = 1 and one with Added = 0.
                    Db.Sql("UPDATE Service_Configuration SET LatestServiceUpdateDateTimeStamp = '2000-01-01' WHERE ServiceConfigurationId = @p0", job);
                    new ChannelUtilityIntegration(Db.ConnectionString).Execute();
                }

                // Exactly one order header exists for the user after two runs, so the second run
                // created no duplicate.
                Assert.Equal(1, Db.Count("User_Order_History_Header_Details", "UserId = @p0", amazon));
                // The reference begins with SeriesNumber 'T' of the series 0 seeded above.
                // OrderType must be Amazon, and the delivery charge id must be the one taken from
                // SystemConfigColumn9.
                Assert.Equal(1, Db.Count("User_Order_History_Header_Details", "UserId = @p0 AND OrderReference = 'T-202-0000001' AND OrderType = @p1 AND DeliveryChargeId = @p2 AND ShippingCharge = 3", amazon, (int)OrderType.Amazon, charge));
                Assert.Equal(1, Db.Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND Added = 1", job, (int)DataExchangeStatusType.Processed));
                // The row with Added = 0 is the second run's: processed, but with nothing added.
                Assert.Equal(1, Db.Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND Added = 0", job, (int)DataExchangeStatusType.Processed));
            }
            finally
            {
                Db.RemoveJob(job);
                // Data_Exchange rows of the user's orders go first, then the headers, addresses
                // and user, and only then the seeded lookup rows down to the country.
                Db.Sql("DELETE Data_Exchange WHERE OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = @p0); " +
                       "DELETE User_Order_History_Header_Details WHERE UserId = @p0; DELETE User_Addresses WHERE UserId = @p0; DELETE Users WHERE UserId = @p0; DELETE Order_Series WHERE SeriesId = 0; " +
                       "DELETE Company_Details WHERE CompanyId = @p1; DELETE System_Configuration WHERE SystemConfigID = @p2; DELETE DeliveryCharge WHERE DeliveryChargeId = @p3; " +
                       "DELETE Services WHERE ServiceId = @p4; DELETE Carrier WHERE CarrierId = @p5; DELETE All_Countries WHERE CountryId = @p6", amazon, company, account, charge, service, carrier, country);
            }
        }

        // An Amazon order of two lines priced from the products' own prices (col13 not 'true'): only
        // the line whose product has a tax code carries VAT, and the order is queued on the enabled
        // export job, not on a disabled SAP B1 export row as shipped.
        [Theory]
        [InlineData("Sagev1000v4", "ExportSalesOrder")]
        [InlineData("ExportSalesOrder", "ExportSalesOrderV3")]
        public void GetAmazonOrdersCountsEachLinesOwnVatAndQueuesTheOrderOnTheEnabledExportJob(string exportType, string exportName)
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 16);
            // Enabled is 0. The Data_Exchange assertion below requires that no pending order row
            // is counted against this job in place of the export job.
            var shipped = Db.Sql("INSERT Service_Configuration (ServiceType, ServiceName, Enabled, PurgeNoOfDays, UpdateDateTimeOnFailure, DateTimeStamp, LatestServiceUpdateDateTimeStamp, LoggingEnabled, IntervalMinutes, Flag, Alert) " +
                                 "VALUES ('ExportSalesOrder', 'ExportSalesOrderV3', 0, 28, 0, GETDATE(), GETDATE(), 0, 0, 'I', 0)");
            var job = Db.AddJob("ChannelUtility", "GetAmazonOrders");
            var export = Db.AddJob(exportType, exportName);
            // The country name is the tag, and the country is linked to the user below through
            // CountryId.
            var country = Db.Sql("INSERT All_Countries (CountryName, TaxType, DateTimeStamp, VatRegistrationNumberInUse, ApplyVatToRetailCustomers, ExtraNoOfDaysRequiredForDelivery, MaximumOrderWeight, AddressValidation, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) " +
                                 "VALUES (@p0, 'H', GETDATE(), 0, 1, 0, 0, 0, 0, 0, 0, 0)", tag);
            var carrier = Db.Sql("INSERT Carrier (IsCarrierOwnTransport, CutOffDespatchTime) VALUES (0, '16:00')");
            var service = Db.Sql("INSERT Services (DeliverSunFlag, DeliverMonFlag, DeliverTueFlag, DeliverWedFlag, DeliverThurFlag, DeliverFriFlag, DeliverSatFlag, LeadTime, CutOffTime, AllowFreeDelivery, FreeDeliveryQualifyingValue, CalculationType, CustomerSpecific, CustomerOverride) " +
                                 "VALUES (0, 1, 1, 1, 1, 1, 0, 1, '16:00', 0, 0, 0, 0, 0)");
            var charge = Db.Sql("INSERT DeliveryCharge (CarrierId, ServiceId, CountryId, FromValue, FromVolume, AlternativeDeliveryCharge, CollectionAddressDeliveryCharge, FromWeight, BillToDeliveryCharge, ShipToDeliveryCharge) VALUES (@p0, @p1, @p2, 0, 0, 0, 0, 0, 0, 0)", carrier, service, country);
            var cu = Db.Sql("DELETE System_Configuration WHERE SystemConfigType = 'ChannelUnity'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, SystemConfigColumn5, SystemConfigColumn6, SystemConfigColumn7, SystemConfigColumn8, SystemConfigColumn9, SystemConfigColumn10, DateTimeStamp) " +
                            "VALUES ('3rd Party Integrations', 'ChannelUnity', 'ChannelUnity', 'm', 'u', 'p', 'k', 'http://127.0.0.1/shop', 's', '1', '2', @p0, 'T101', GETDATE())", charge.ToString());
            // Every 'ERP Credentials' row is replaced by one whose SystemConfigColumn1 is
            // 'sagev1000'.
            var erp = Db.Sql("DELETE System_Configuration WHERE SystemConfigType = 'ERP Credentials'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, DateTimeStamp) " +
                             "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'sagev1000', GETDATE())");
            // The rate in SystemConfigColumn3 is 20. Its SystemConfigID becomes the tax code
            // lookup of product A only.
            var taxCode = Db.Sql("INSERT System_Configuration (SystemConfigType, MainCategory, SubCategory, SystemConfigColumn1, SystemConfigColumn3, DateTimeStamp) VALUES ('Tax Codes', 'Pricing and Promotions Settings', 'VAT Settings', @p0, '20', GETDATE())", tag);
            var company = Db.Sql("INSERT Company_Details (CompanyName, WarehouseCode, DateTimeStamp) VALUES (@p0, '01', GETDATE())", tag);
            Db.Sql("SET IDENTITY_INSERT Order_Series ON; INSERT Order_Series (SeriesId, SeriesNumber, DateTimeStamp) VALUES (0, 'T', GETDATE()); SET IDENTITY_INSERT Order_Series OFF");
            // An 'AR Customer' account whose code and name are the tag. The user below points at
            // it through CustomerLookupId.
            var customer = Db.Sql("INSERT Accounts ([Type], AccountCode, AccountName, PromoAuthorize, PromoOverridePrice, DateTimeStamp) VALUES ('AR Customer', @p0, @p0, 0, 0, GETDATE())", tag);
            var amazon = Db.Sql("INSERT Users (UserName, UserTypeFlag, CustomerLookupId, CountryId, DateTimeStamp) VALUES (@p0, 'Z', @p1, @p2, GETDATE())", tag, customer, country);
            Db.Sql("INSERT User_Addresses (UserId, DeliveryCode, UserAdd1, DateTimeStamp) VALUES (@p0, 'Default', 'a', GETDATE()); INSERT User_Addresses (UserId, DeliveryCode, UserAdd1, DateTimeStamp) VALUES (@p0, 'ShipTo', 'b', GETDATE())", amazon);
            // Both products share this back-office link. The cleanup finds their prices and
            // details through ProductBOId.
            var bo = Db.Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES (@p0)", tag);
            var uomGroup = Db.Sql("INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", tag);
            // The import sets no unit of measurement on the lines, so they take unit 0.
            Db.Sql("SET IDENTITY_INSERT UnitOfMeasurement ON; INSERT UnitOfMeasurement (UnitOfMeasurementId, Code) VALUES (0, @p0); SET IDENTITY_INSERT UnitOfMeasurement OFF", tag);
            // Matches UnitOfMeasurementId 0, inserted above with IDENTITY_INSERT.
            var uom = 0;
            // Each pair is a SKU and a tax code lookup: product -A gets the tax code, product -B
            // gets null.
            foreach (var line in new[] { new object[] { tag + "-A", taxCode }, new object[] { tag + "-B", null } })
            {
                var product = Db.Sql("INSERT Product_Detail (ProductDetailCode, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, ProductDetailTaxCodeLookupId, ProductBOId, DateTimeStamp, CreationDate, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                                     "VALUES (@p0, 'Y', 'Y', @p1, @p2, GETDATE(), GETDATE(), 0, 0, 0, 0, 0, 0, 0, @p3, @p4)", line[0], line[1], bo, uomGroup, uom);
                // Each product's own price is 20 for UnitType '1'. These prices, not the reply's,
                // are what the order totals are built from.
                Db.Sql("INSERT Product_Prices (ProductDetailId, UnitType, ProductPriceValue, DateTimeStamp) VALUES (@p0, '1', 20, GETDATE())", product);
            }
            // Each item in the reply claims Price 24.00 and Tax 4.00 on a quantity of 1.
            // String.Format fills in the SKU.
            var item = "<Item><SKU>{0}</SKU><Qty>1</Qty><Price>24.00</Price><Tax>4.00</Tax></Item>";
            try
            {
                // The reply holds one order. Its RemoteOrderId, the tag, is expected as the
                // order's OrderReference. ShipPrice 3.00 enters the total, while GrandTotal 51.00
                // (24 + 24 + 3) does not.
                using (new FakeEndpoint(18092) { Reply = "<ChannelUnity><Status>OK</Status><Order><OrderId>9001</OrderId><RemoteOrderId>" + tag + "</RemoteOrderId><ShipPrice>3.00</ShipPrice><GrandTotal>51.00</GrandTotal>" +
                                                         "<OrderItems>" + string.Format(item, tag + "-A") + string.Format(item, tag + "-B") + "</OrderItems></Order></ChannelUnity>" })
                {
                    new ChannelUtilityIntegration(Db.ConnectionString).Execute();
                }

                // Goods 40 = 20 + 20 from Product_Prices. VAT 4 = 20% of product A's 20, with
                // nothing for product B, which has no tax code. Total 47 = 40 + 4 + 3 shipping.
                // The reply's 51 would have counted 24 per line.
                Assert.Equal(1, Db.Count("User_Order_History_Header_Details", "UserId = @p0 AND OrderReference = @p1 AND GoodsValue = 40 AND VatValue = 4 AND TotalValue = 47", amazon, tag));
                // A Pending Data_Exchange row of the export job must point at an order of this
                // user.
                Assert.Equal(1, Db.Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = @p2)", export, (int)DataExchangeStatusType.Pending, amazon));
            }
            finally
            {
                Db.RemoveJob(job);
                Db.RemoveJob(export);
                Db.RemoveJob(shipped);
                // Order lines are deleted before their headers. Prices and details are deleted
                // before the back-office link. All three System_Configuration rows the test added
                // are deleted in one statement.
                Db.Sql("DELETE Data_Exchange WHERE OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = @p0); " +
                       "DELETE User_Order_History_Line_Details WHERE OrderId IN (SELECT OrderId FROM User_Order_History_Header_Details WHERE UserId = @p0); " +
                       "DELETE User_Order_History_Header_Details WHERE UserId = @p0; DELETE User_Addresses WHERE UserId = @p0; DELETE Users WHERE UserId = @p0; DELETE Order_Series WHERE SeriesId = 0; " +
                       "DELETE Product_Prices WHERE ProductDetailId IN (SELECT ProductDetailId FROM Product_Detail WHERE ProductBOId = @p1); DELETE Product_Detail WHERE ProductBOId = @p1; DELETE Product_BackOffice_Links WHERE ProductBOId = @p1; " +
                       "DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p2; DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p3; DELETE Accounts WHERE AccountId = @p4; DELETE Company_Details WHERE CompanyId = @p5; " +
                       "DELETE System_Configuration WHERE SystemConfigID IN (@p6, @p7, @p8); DELETE DeliveryCharge WHERE DeliveryChargeId = @p9; DELETE Services WHERE ServiceId = @p10; DELETE Carrier WHERE CarrierId = @p11; DELETE All_Countries WHERE CountryId = @p12",
                       amazon, bo, uomGroup, uom, customer, company, cu, erp, taxCode, charge, service, carrier, country);
            }
        }
    }
}
