/*
 * Runs single NORDEMEXTasksIntegration tasks against the shared database and checks what they
 * leave behind. That means deleted or kept rows, Data_Exchange status changes, and the files tests
 * read from a StandIn's DataFile. Each test registers the task's job with AddJob, so its runs are
 * recorded against a known ServiceConfigurationId. Inserted rows are tagged with a new Guid so
 * assertions and cleanup touch only the test's own data. Where a task needs a System_Configuration
 * row of one kind, the test deletes existing rows of that kind in the same batch as its insert,
 * making its own row the only one. Endpoints and SMTP objects are opened with using so they are
 * disposed when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Integration.Services.Management;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Integration
{
    // The scheduled tasks against the database at the NORDEMEXDbContext connection string (the SQL
    // Server stand-in). Each test removes the rows it adds.
    public class NORDEMEXTasksTests
    {
        /// <summary>
        /// The table and its tagged text column come from the data and are joined into the SQL
        /// text, while the tag goes in as a parameter.
        /// </summary>
        [Theory]
        [InlineData("PurgeCommunicationRecord", "Communications", "SubjectText")]
        [InlineData("PurgeAPITraffic", "API_Traffic", "RequestMessage")]
        public void PurgeDeletesOnlyRowsOlderThanPurgeNoOfDaysAndRecordsTheRun(string serviceName, string table, string column)
        {
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", serviceName);
            // API_Traffic rows also get MessageType 1 and Status 1; Communications rows need only
            // the tag and the stamp.
            var extra = table == "API_Traffic" ? ", MessageType, Status" : "";
            var extraValues = table == "API_Traffic" ? ", 1, 1" : "";
            // Two rows with the same tag, 31 and 29 days old. The assertions expect the job's
            // cutoff to fall between them, so only the older one goes.
            Sql("INSERT " + table + " (" + column + ", DateTimeStamp" + extra + ") VALUES (@p0, @p1" + extraValues + ")", tag, DateTime.Today.AddDays(-31));
            Sql("INSERT " + table + " (" + column + ", DateTimeStamp" + extra + ") VALUES (@p0, @p1" + extraValues + ")", tag, DateTime.Today.AddDays(-29));
            try
            {
                var tasks = new NORDEMEXTasksIntegration(ConnectionString);
                // The theory's service name picks which of the two purge methods to call.
                var response = serviceName == "PurgeAPITraffic" ? tasks.PurgeAPITraffic() : tasks.PurgeCommunication();

                Assert.True(response.Success, response.Message);
                // One tagged row left means the 29-day-old row survived and the 31-day-old one was
                // deleted.
                Assert.Equal(1, Count(table, column + " = @p0", tag));
                // The run is recorded as Complete with a Deleted count of at least 1, since other
                // old rows in the table may be purged too.
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND Deleted >= 1", job, (int)DataExchangeStatusType.Complete));
            }
            finally
            {
                Sql("DELETE " + table + " WHERE " + column + " = @p0", tag);
                RemoveJob(job);
            }
        }

        /// <summary>
        /// A run of the job still marked Running makes the purge skip its work and report so,
        /// without failing.
        /// </summary>
        [Fact]
        public void PurgeWaitsWhileAnEarlierRunOfTheJobIsStillInProgress()
        {
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", "PurgeCommunicationRecord");
            Sql("INSERT Data_Exchange (ServiceConfigurationId, Status, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, 0, GETDATE())", job, (int)DataExchangeStatusType.Running);
            // This row is old enough to be purged, so its survival shows the purge did not run.
            Sql("INSERT Communications (SubjectText, DateTimeStamp) VALUES (@p0, @p1)", tag, DateTime.Today.AddDays(-31));
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).PurgeCommunication();

                // Skipping still counts as success, and the message says why.
                Assert.True(response.Success, response.Message);
                Assert.Contains("still running", response.Message);
                Assert.Equal(1, Count("Communications", "SubjectText = @p0", tag));
            }
            finally
            {
                Sql("DELETE Communications WHERE SubjectText = @p0", tag);
                RemoveJob(job);
            }
        }

        /// <summary>
        /// A guest ('G') and a customer ('C') share the tag as UserName and are both 31 days old,
        /// so only the user type decides which one goes.
        /// </summary>
        [Fact]
        public void PurgeGuestUsersDeletesOldGuestsWithTheirAddressesAndKeepsCustomers()
        {
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", "PurgeGuestUsers");
            var guest = Sql("INSERT Users (UserName, UserTypeFlag, DateTimeStamp) VALUES (@p0, 'G', @p1)", tag, DateTime.Today.AddDays(-31));
            // The guest's address is tagged through UserAdd1, the column the assertion and cleanup
            // look it up by.
            Sql("INSERT User_Addresses (UserId, UserAdd1, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", guest, tag);
            var customer = Sql("INSERT Users (UserName, UserTypeFlag, DateTimeStamp) VALUES (@p0, 'C', @p1)", tag, DateTime.Today.AddDays(-31));
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).PurgeGuestUsers();

                Assert.True(response.Success, response.Message);
                Assert.Equal(0, Count("User_Addresses", "UserAdd1 = @p0", tag));
                // Exactly one tagged user remains, and the next check confirms it is the customer.
                Assert.Equal(1, Count("Users", "UserName = @p0", tag));
                Assert.Equal(1, Count("Users", "UserId = @p0", customer));
            }
            finally
            {
                Sql("DELETE User_Addresses WHERE UserAdd1 = @p0; DELETE Users WHERE UserName = @p0", tag);
                RemoveJob(job);
            }
        }

        /// <summary>
        /// Two export runs of one order, both InProgress, one under an SapB1 job and one under a
        /// Sagev1000v4 job. Purging for SAPB1 must reset only the first.
        /// </summary>
        [Fact]
        public void PurgeInProcessDataExchangeSetsStuckOrderExportsOfTheTypeBackToPending()
        {
            var sapJob = AddJob("SapB1", "ExportSalesOrderV3");
            var sageJob = AddJob("Sagev1000v4", "ExportSalesOrderV4");
            var series = Sql("INSERT Order_Series (SeriesNumber, DateTimeStamp) VALUES ('T', GETDATE())");
            var order = Sql("INSERT User_Order_History_Header_Details (SeriesId, DateTimeStamp, CanEdit, DiscountAmnt, DiscountPerc, ChargeGoodsAmount, ChargeVatAmount) VALUES (@p0, GETDATE(), 0, 0, 0, 0, 0)", series);
            // Both runs point at the same order, so only the job tells them apart.
            var insert = "INSERT Data_Exchange (ServiceConfigurationId, Status, OrderId, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, @p2, 0, GETDATE())";
            var sapExchange = Sql(insert, sapJob, (int)DataExchangeStatusType.InProgress, order);
            var sageExchange = Sql(insert, sageJob, (int)DataExchangeStatusType.InProgress, order);
            try
            {
                // The argument is written SAPB1 while the job was added as SapB1, and it still
                // selects that job.
                var response = new NORDEMEXTasksIntegration(ConnectionString).PurgeInProcessDataExchange("SAPB1");

                Assert.True(response.Success, response.Message);
                Assert.Equal(1, Count("Data_Exchange", "DataExchangeId = @p0 AND Status = @p1", sapExchange, (int)DataExchangeStatusType.Pending));
                // The reset leaves one audit row on the exchange it changed.
                Assert.Equal(1, Count("Data_Exchange_Audit", "DataExchangeId = @p0", sapExchange));
                // The other system's stuck run stays InProgress.
                Assert.Equal(1, Count("Data_Exchange", "DataExchangeId = @p0 AND Status = @p1", sageExchange, (int)DataExchangeStatusType.InProgress));
            }
            finally
            {
                RemoveJob(sapJob);
                RemoveJob(sageJob);
                Sql("DELETE User_Order_History_Header_Details WHERE OrderId = @p0; DELETE Order_Series WHERE SeriesId = @p1", order, series);
            }
        }

        /// <summary>
        /// Two customers share the tag: one with a real address and a first name, one whose address
        /// has no '@'. The sync must send the first and count the second as a failure.
        /// </summary>
        [Fact]
        public void MailchimpSubscribersAddsTheCustomersToTheListOfTheErpRowAndCountsARejectedAddressAsFailed()
        {
            var tag = Guid.NewGuid().ToString("N");
            var job = AddJob("NORDEMEXTasks", "UpdateSubscriber");
            using (var mailChimp = new StandIn("Services", "MailChimp", "stubs/Services/MailChimp/data.json"))
            {
                // The ERP row's second column is the MailChimp URL plus 'b1i', the third
                // 'nordemex-newsletter' and the fourth 'apikey'.
                var row = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ERP Credentials'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, DateTimeStamp) " +
                              "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'SapB1v1', @p0, 'nordemex-newsletter', 'apikey', GETDATE())", mailChimp.Url + "b1i");
                Sql("INSERT Users (UserName, UserEmailAddress, FirstName, LastName, UserTypeFlag, DateTimeStamp) VALUES (@p0, @p1, 'Ann', 'Tester', 'C', GETDATE())", tag, tag + "@example.com");
                Sql("INSERT Users (UserName, UserEmailAddress, UserTypeFlag, DateTimeStamp) VALUES (@p0, @p1, 'C', GETDATE())", tag, tag + "-no-address");
                try
                {
                    var response = new NORDEMEXTasksIntegration(ConnectionString).MailchimpSubscribers();

                    Assert.True(response.Success, response.Message);
                    // The reply counts the rejected address in its message.
                    Assert.Contains("No of subscribers failed to update : 1", response.Message);
                    // The data file holds what was sent and is read as text after the call.
                    var data = File.ReadAllText(mailChimp.DataFile);
                    // The sent record carries the address and the first name as JSON fields.
                    Assert.Contains("\"Email\": \"" + tag + "@example.com\"", data);
                    Assert.Contains("\"FName\": \"Ann\"", data);
                    // The rejected address never reaches the data file.
                    Assert.DoesNotContain(tag + "-no-address", data);
                }
                finally
                {
                    Sql("DELETE Users WHERE UserName = @p0; DELETE System_Configuration WHERE SystemConfigID = @p1", tag, row);
                    RemoveJob(job);
                }
            }
        }

        // A due reminder leaves out the baskets of these user types (a guest's among them).
        [Theory]
        [InlineData("N")]
        [InlineData("G")]
        [InlineData("E")]
        [InlineData("Z")]
        [InlineData("M")]
        public void SendAbandonEmailLeavesOutTheBasketsOfGuestsAndChannelUsers(string userType)
        {
            // Each run gives the basket's user one of the excluded types and sets up everything
            // else a due reminder needs, so a missing history row can only come from the user
            // type.
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", "SendAbandonEmail");
            var media = Sql("INSERT MediaLibrarys (Name) VALUES (@p0)", tag);
            // The reminder's template is a WebContent row of ContentType 25, tied to a media row
            // by MediaId.
            var template = Sql("INSERT WebContent (BranchNumber, ContentType, ItemDescription, Active, SortOrder, MediaId, OrderType) VALUES (0, 25, @p0, 1, 0, @p1, 0)", tag, media);
            Sql("INSERT Abandon_Email (SendTime, Reminder, EmailTemplateId, DateTimeStamp) VALUES ('1-MM', 1, @p0, GETDATE())", template);
            var cache = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ProductIndexAndCache'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, DateTimeStamp) VALUES ('System', 'Basic Settings', 'ProductIndexAndCache', 'http://shop.test/', 'u', 'p', GETDATE())");
            var series = Sql("INSERT Order_Series (SeriesNumber, DateTimeStamp) VALUES ('T', GETDATE())");
            // The user's name and address are both the tag, and the theory's value is its
            // UserTypeFlag.
            var user = Sql("INSERT Users (UserName, UserEmailAddress, UserTypeFlag, DateTimeStamp) VALUES (@p0, @p0, @p1, GETDATE())", tag, userType);
            // An e-commerce basket stamped a day ago.
            var basket = Sql("INSERT User_Order_Basket_Header_Details (UserId, OrderType, SeriesId, DateTimeStamp, CanEdit, DiscountAmnt, DiscountPerc, ChargeGoodsAmount, ChargeVatAmount) VALUES (@p0, @p1, @p2, @p3, 0, 0, 0, 0, 0)",
                             user, (int)OrderType.Ecommerce, series, DateTime.Now.AddDays(-1));
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).SendAbandonEmail();

                Assert.True(response.Success, response.Message);
                // No history row for the basket means no reminder went out.
                Assert.Equal(0, Count("Abandon_Email_History", "OrderId = @p0", basket));
            }
            finally
            {
                RemoveJob(job);
                // History and basket go before the user and series, the reminder before its
                // template, and the template before its media row.
                Sql("DELETE Abandon_Email_History WHERE OrderId = @p0; DELETE User_Order_Basket_Header_Details WHERE OrderId = @p0; DELETE Users WHERE UserId = @p1; DELETE Order_Series WHERE SeriesId = @p2; " +
                    "DELETE Abandon_Email WHERE EmailTemplateId = @p3; DELETE WebContent WHERE WebContentId = @p3; DELETE MediaLibrarys WHERE MediaId = @p4; DELETE System_Configuration WHERE SystemConfigID = @p5", basket, user, series, template, media, cache);
            }
        }

        // The shipped 'Order Retry Limit' row (3 tries, stamped a day ago): the export's failed runs
        // since its stamp and under the limit go back to Pending, each with an 'Order ReSent
        // Notification' mail to the company's sales address; the run past the limit and the one
        // before the stamp stay Failed.
        [Fact]
        public void RetryFailedTransferedOrdersRequeuesTheFailedExportsUnderTheShippedLimit()
        {
            // The job for the retry task itself, and the export job whose failed runs it retries.
            var job = AddJob("NORDEMEXTasks", "RetryFailedTransferedOrders");
            var export = AddJob("SapB1", "ExportSalesOrderV3");
            // Stamps the shipped row a day back, so today's runs fall after the stamp and the
            // two-day-old run falls before it.
            Sql("UPDATE System_Configuration SET DateTimeStamp = DATEADD(day, -1, GETDATE()) WHERE SystemConfigType = 'OrderRetryTransferCount'");
            var company = Sql("INSERT Company_Details (CompanyName, CompanyEmailSupport, CompanyEmailSales, WarehouseCode, DateTimeStamp) VALUES ('Retry test', 'support@shop.test', 'sales@shop.test', '01', GETDATE())");
            // The last parameter is the day offset of the run's stamp from now.
            var insert = "INSERT Data_Exchange (ServiceConfigurationId, Status, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, @p2, DATEADD(day, @p3, GETDATE()))";
            // FailedAttempts 0, 2 and 3 today, and 0 two days ago. With a limit of 3, the runs at
            // 0 and 2 are requeued, the one at 3 is not, and the old run predates the stamp.
            var runs = new[] { Sql(insert, export, (int)DataExchangeStatusType.Failed, 0, 0), Sql(insert, export, (int)DataExchangeStatusType.Failed, 2, 0),
                               Sql(insert, export, (int)DataExchangeStatusType.Failed, 3, 0), Sql(insert, export, (int)DataExchangeStatusType.Failed, 0, -2) };
            using (var smtp = StandIn.Smtp())
            {
                try
                {
                    var response = new NORDEMEXTasksIntegration(ConnectionString).RetryFailedTransferedOrders();

                    Assert.True(response.Success, response.Message);
                    // A requeued run's FailedAttempts goes up by one: 0 becomes 1 and 2 becomes 3.
                    Assert.Equal(1, Count("Data_Exchange", "DataExchangeId = @p0 AND Status = @p1 AND FailedAttempts = 1", runs[0], (int)DataExchangeStatusType.Pending));
                    Assert.Equal(1, Count("Data_Exchange", "DataExchangeId = @p0 AND Status = @p1 AND FailedAttempts = 3", runs[1], (int)DataExchangeStatusType.Pending));
                    // The run at the limit and the run before the stamp both stay Failed.
                    Assert.Equal(2, Count("Data_Exchange", "DataExchangeId IN (@p0, @p1) AND Status = @p2", runs[2], runs[3], (int)DataExchangeStatusType.Failed));
                    var mails = Directory.GetFiles(smtp.DataFile);
                    // One mail per requeued run, each read back as a file under smtp.DataFile.
                    Assert.Equal(2, mails.Length);
                    Assert.All(mails, mail => Assert.Contains("To: sales@shop.test", File.ReadAllText(mail)));
                }
                finally
                {
                    RemoveJob(job);
                    RemoveJob(export);
                    // Removes the Communications rows to the sales address along with the company.
                    Sql("DELETE Communications WHERE EmailAddress = 'sales@shop.test'; DELETE Company_Details WHERE CompanyId = @p0", company);
                }
            }
        }

        // SAP B1 has none of the discontinued product in stock: the template's mail lists it, to the
        // company's sales address.
        [Fact]
        public void SendDiscountinuedItemEmailMailsTheDiscontinuedItemsOutOfStock()
        {
            // Stock comes from the FakeEndpoint, whose SOAP reply gives a FreeStockQuantity of 0,
            // so the discontinued active product counts as out of stock.
            var tag = Guid.NewGuid().ToString("N");
            var job = AddJob("NORDEMEXTasks", "SendDiscountinuedItemEmail");
            var company = Sql("INSERT Company_Details (CompanyName, CompanyEmailSupport, CompanyEmailSales, WarehouseCode, DateTimeStamp) VALUES (@p0, 'support@shop.test', 'sales@shop.test', '01', GETDATE())", tag);
            var bo = Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES (@p0)", tag);
            var uomGroup = Sql("INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", tag);
            var uom = Sql("INSERT UnitOfMeasurement (Code) VALUES (@p0)", tag);
            // Discontinued 'Y' and active 'Y', with the tag as its code, which the mail must list.
            var product = Sql("INSERT Product_Detail (ProductDetailCode, Discontinued, ProductDetailActiveFlag, DateTimeStamp, CreationDate, ProductBOId, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                              "VALUES (@p0, 'Y', 'Y', GETDATE(), GETDATE(), @p1, 0, 0, 0, 0, 0, 0, 0, @p2, @p3)", tag, bo, uomGroup, uom);
            using (var sap = new FakeEndpoint { Reply = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetStockByStringResponse xmlns=\"http://tempuri.org/\"><GetStockByStringResult><row><FreeStockQuantity>0</FreeStockQuantity></row></GetStockByStringResult></GetStockByStringResponse></s:Body></s:Envelope>" })
            using (var smtp = StandIn.Smtp())
            {
                // The ERP row names SapB1v1 and points at the fake endpoint's URL plus 'b1'.
                var credentials = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ERP Credentials'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'SapB1v1', @p0, GETDATE())", sap.Url + "b1");
                try
                {
                    var response = new NORDEMEXTasksIntegration(ConnectionString).SendDiscountinuedItemEmail();

                    Assert.True(response.Success, response.Message);
                    // Assert.Single requires exactly one mail file.
                    var mail = File.ReadAllText(Assert.Single(Directory.GetFiles(smtp.DataFile)));
                    Assert.Contains("To: sales@shop.test", mail);
                    Assert.Contains(tag, mail);
                }
                finally
                {
                    RemoveJob(job);
                    // The seventh parameter, @p6, is the tag wrapped in '%' to find the
                    // Communications row by its text.
                    Sql("DELETE Communications WHERE MessageText LIKE @p6; DELETE Product_Detail WHERE ProductDetailId = @p0; DELETE Product_BackOffice_Links WHERE ProductBOId = @p1; DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p2; " +
                        "DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p3; DELETE Company_Details WHERE CompanyId = @p4; DELETE System_Configuration WHERE SystemConfigID = @p5",
                        product, bo, uomGroup, uom, company, credentials, "%" + tag + "%");
                }
            }
        }

        // A failed run of a job with Alert set is mailed to its alert address on the schema's
        // "Alert Email" template (WebContent of AddRows_WebContent_EmailTemplate).
        [Fact]
        public void SendAlertEmailsMailsAnAlertingJobsFailedRunOnTheShippedTemplate()
        {
            // The watched job has Alert on with an alert address, and one Failed run whose audit
            // message is the tag. The alert task must mail that message.
            var tag = Guid.NewGuid().ToString("N");
            // The alert task's own job, separate from the watched PurgeGuestUsers job.
            var alerts = AddJob("NORDEMEXTasks", "NORDEMEXSendAlertEmail");
            var job = AddJob("NORDEMEXTasks", "PurgeGuestUsers");
            Sql("UPDATE Service_Configuration SET Alert = 1, AlertEmailAddress = 'ops@shop.test' WHERE ServiceConfigurationId = @p0", job);
            var run = Sql("INSERT Data_Exchange (ServiceConfigurationId, Status, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, 0, GETDATE())", job, (int)DataExchangeStatusType.Failed);
            Sql("INSERT Data_Exchange_Audit (DataExchangeId, AuditMessage, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", run, tag);
            // The company row gives a support address and no sales address.
            var company = Sql("INSERT Company_Details (CompanyName, CompanyEmailSupport, WarehouseCode, DateTimeStamp) VALUES (@p0, 'support@shop.test', '01', GETDATE())", tag);
            using (var smtp = StandIn.Smtp())
            {
                try
                {
                    var response = new NORDEMEXTasksIntegration(ConnectionString).SendAlertEmails();

                    Assert.True(response.Success, response.Message);
                    var mail = File.ReadAllText(Assert.Single(Directory.GetFiles(smtp.DataFile)));
                    Assert.Contains("ops@shop.test", mail);
                    // Text from the shipped template's body.
                    Assert.Contains("We have found following errors since", mail);
                    Assert.Contains(tag, mail);
                }
                finally
                {
                    RemoveJob(job);
                    RemoveJob(alerts);
                    Sql("DELETE Communications WHERE EmailAddress = 'ops@shop.test'; DELETE Company_Details WHERE CompanyId = @p0", company);
                }
            }
        }

        [Fact]
        public void UpdateUserAddressStoresTheGeocodedLatitudeAndLongitudeOfAResellerAddressWithSixDecimals()
        {
            // Turns the GoogleMaps setting on ('true' with a key) as the only row of that type.
            var row = Sql("DELETE System_Configuration WHERE SystemConfigType = 'GoogleMaps'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
                          "VALUES ('3rd Party Integrations', 'Google Map API', 'GoogleMaps', 'true', 'key', GETDATE())");
            // A reseller address: an account and an address joined through Reseller_Address.
            var account = Sql("INSERT Accounts (AccountCode, PromoAuthorize, PromoOverridePrice, DateTimeStamp) VALUES (@p0, 0, 0, GETDATE())", Guid.NewGuid().ToString());
            var address = Sql("INSERT User_Addresses (UserPostCode, DateTimeStamp) VALUES ('SW1A 1AA', GETDATE())");
            Sql("INSERT Reseller_Address (AccountId, AddressId, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", account, address);
            // The endpoint listens on port 18093 and answers with one result at 51.501009,
            // -0.141588.
            using (new FakeEndpoint(18093) { Reply = "{\"results\": [{\"geometry\": {\"location\": {\"lat\": 51.501009, \"lng\": -0.141588}}}]}" })
            {
                try
                {
                    // The address ids go in as strings.
                    var response = new NORDEMEXTasksIntegration(ConnectionString).UpdateUserAddress(new List<string> { address.ToString() });

                    Assert.True(response.Success, response.Message);
                    // Both values must match the reply to six decimal places.
                    Assert.Equal(1, Count("User_Addresses", "AddressId = @p0 AND Latitude = 51.501009 AND Longitude = -0.141588", address));
                }
                finally
                {
                    Sql("DELETE Reseller_Address WHERE AddressId = @p0; DELETE User_Addresses WHERE AddressId = @p0; DELETE Accounts WHERE AccountId = @p1; " +
                        "DELETE System_Configuration WHERE SystemConfigID = @p2", address, account, row);
                }
            }
        }

        /// <summary>
        /// ManagementBase reads the ERP Credentials row, with BOSystemId from its first column and
        /// EndPoint from its second.
        /// </summary>
        [Fact]
        public void ErpCredentialsTakeTheBackOfficeSystemFromTheConfigurationRow()
        {
            var row = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ERP Credentials'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
                          "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'SapB1v1', 'http://127.0.0.1:8095/b1', GETDATE())");
            try
            {
                var management = new ManagementBase(ConnectionString);

                Assert.Equal("SapB1v1", management.ERPCredentials.BOSystemId);
                Assert.Equal("http://127.0.0.1:8095/b1", management.ERPCredentials.EndPoint);
            }
            finally
            {
                Sql("DELETE System_Configuration WHERE SystemConfigID = @p0", row);
            }
        }
    }
}
