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
        [Theory]
        [InlineData("PurgeCommunicationRecord", "Communications", "SubjectText")]
        [InlineData("PurgeAPITraffic", "API_Traffic", "RequestMessage")]
        public void PurgeDeletesOnlyRowsOlderThanPurgeNoOfDaysAndRecordsTheRun(string serviceName, string table, string column)
        {
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", serviceName);
            var extra = table == "API_Traffic" ? ", MessageType, Status" : "";
            var extraValues = table == "API_Traffic" ? ", 1, 1" : "";
            Sql("INSERT " + table + " (" + column + ", DateTimeStamp" + extra + ") VALUES (@p0, @p1" + extraValues + ")", tag, DateTime.Today.AddDays(-31));
            Sql("INSERT " + table + " (" + column + ", DateTimeStamp" + extra + ") VALUES (@p0, @p1" + extraValues + ")", tag, DateTime.Today.AddDays(-29));
            try
            {
                var tasks = new NORDEMEXTasksIntegration(ConnectionString);
                var response = serviceName == "PurgeAPITraffic" ? tasks.PurgeAPITraffic() : tasks.PurgeCommunication();

                Assert.True(response.Success, response.Message);
                Assert.Equal(1, Count(table, column + " = @p0", tag));
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND Deleted >= 1", job, (int)DataExchangeStatusType.Complete));
            }
            finally
            {
                Sql("DELETE " + table + " WHERE " + column + " = @p0", tag);
                RemoveJob(job);
            }
        }

        [Fact]
        public void PurgeWaitsWhileAnEarlierRunOfTheJobIsStillInProgress()
        {
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", "PurgeCommunicationRecord");
            Sql("INSERT Data_Exchange (ServiceConfigurationId, Status, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, 0, GETDATE())", job, (int)DataExchangeStatusType.Running);
            Sql("INSERT Communications (SubjectText, DateTimeStamp) VALUES (@p0, @p1)", tag, DateTime.Today.AddDays(-31));
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).PurgeCommunication();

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

        [Fact]
        public void PurgeGuestUsersDeletesOldGuestsWithTheirAddressesAndKeepsCustomers()
        {
            var tag = Guid.NewGuid().ToString();
            var job = AddJob("NORDEMEXTasks", "PurgeGuestUsers");
            var guest = Sql("INSERT Users (UserName, UserTypeFlag, DateTimeStamp) VALUES (@p0, 'G', @p1)", tag, DateTime.Today.AddDays(-31));
            Sql("INSERT User_Addresses (UserId, UserAdd1, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", guest, tag);
            var customer = Sql("INSERT Users (UserName, UserTypeFlag, DateTimeStamp) VALUES (@p0, 'C', @p1)", tag, DateTime.Today.AddDays(-31));
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).PurgeGuestUsers();

                Assert.True(response.Success, response.Message);
                Assert.Equal(0, Count("User_Addresses", "UserAdd1 = @p0", tag));
                Assert.Equal(1, Count("Users", "UserName = @p0", tag));
                Assert.Equal(1, Count("Users", "UserId = @p0", customer));
            }
            finally
            {
                Sql("DELETE User_Addresses WHERE UserAdd1 = @p0; DELETE Users WHERE UserName = @p0", tag);
                RemoveJob(job);
            }
        }

        [Fact]
        public void PurgeInProcessDataExchangeSetsStuckOrderExportsOfTheTypeBackToPending()
        {
            var sapJob = AddJob("SapB1", "ExportSalesOrderV3");
            var sageJob = AddJob("Sagev1000v4", "ExportSalesOrderV4");
            var series = Sql("INSERT Order_Series (SeriesNumber, DateTimeStamp) VALUES ('T', GETDATE())");
            var order = Sql("INSERT User_Order_History_Header_Details (SeriesId, DateTimeStamp, CanEdit, DiscountAmnt, DiscountPerc, ChargeGoodsAmount, ChargeVatAmount) VALUES (@p0, GETDATE(), 0, 0, 0, 0, 0)", series);
            var insert = "INSERT Data_Exchange (ServiceConfigurationId, Status, OrderId, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, @p2, 0, GETDATE())";
            var sapExchange = Sql(insert, sapJob, (int)DataExchangeStatusType.InProgress, order);
            var sageExchange = Sql(insert, sageJob, (int)DataExchangeStatusType.InProgress, order);
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).PurgeInProcessDataExchange("SAPB1");

                Assert.True(response.Success, response.Message);
                Assert.Equal(1, Count("Data_Exchange", "DataExchangeId = @p0 AND Status = @p1", sapExchange, (int)DataExchangeStatusType.Pending));
                Assert.Equal(1, Count("Data_Exchange_Audit", "DataExchangeId = @p0", sapExchange));
                Assert.Equal(1, Count("Data_Exchange", "DataExchangeId = @p0 AND Status = @p1", sageExchange, (int)DataExchangeStatusType.InProgress));
            }
            finally
            {
                RemoveJob(sapJob);
                RemoveJob(sageJob);
                Sql("DELETE User_Order_History_Header_Details WHERE OrderId = @p0; DELETE Order_Series WHERE SeriesId = @p1", order, series);
            }
        }

        [Fact]
        public void MailchimpSubscribersAddsTheCustomersToTheListOfTheErpRowAndCountsARejectedAddressAsFailed()
        {
            var tag = Guid.NewGuid().ToString("N");
            var job = AddJob("NORDEMEXTasks", "UpdateSubscriber");
            using (var mailChimp = new StandIn("Services", "MailChimp", "stubs/Services/MailChimp/data.json"))
            {
                var row = Sql("INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, DateTimeStamp) " +
                              "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'SapB1v1', @p0, 'nordemex-newsletter', 'apikey', GETDATE())", mailChimp.Url + "b1i");
                Sql("INSERT Users (UserName, UserEmailAddress, FirstName, LastName, UserTypeFlag, DateTimeStamp) VALUES (@p0, @p1, 'Ann', 'Tester', 'C', GETDATE())", tag, tag + "@example.com");
                Sql("INSERT Users (UserName, UserEmailAddress, UserTypeFlag, DateTimeStamp) VALUES (@p0, @p1, 'C', GETDATE())", tag, tag + "-no-address");
                try
                {
                    var response = new NORDEMEXTasksIntegration(ConnectionString).MailchimpSubscribers();

                    Assert.True(response.Success, response.Message);
                    Assert.Contains("No of subscribers failed to update : 1", response.Message);
                    var data = File.ReadAllText(mailChimp.DataFile);
                    Assert.Contains("\"Email\": \"" + tag + "@example.com\"", data);
                    Assert.Contains("\"FName\": \"Ann\"", data);
                    Assert.DoesNotContain(tag + "-no-address", data);
                }
                finally
                {
                    Sql("DELETE Users WHERE UserName = @p0; DELETE System_Configuration WHERE SystemConfigID = @p1", tag, row);
                    RemoveJob(job);
                }
            }
        }

        [Fact]
        public void UpdateUserAddressStoresTheGeocodedLatitudeAndLongitudeOfAResellerAddressWithSixDecimals()
        {
            var row = Sql("INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
                          "VALUES ('3rd Party Integrations', 'Google Map API', 'GoogleMaps', 'true', 'key', GETDATE())");
            var account = Sql("INSERT Accounts (AccountCode, PromoAuthorize, PromoOverridePrice, DateTimeStamp) VALUES (@p0, 0, 0, GETDATE())", Guid.NewGuid().ToString());
            var address = Sql("INSERT User_Addresses (UserPostCode, DateTimeStamp) VALUES ('SW1A 1AA', GETDATE())");
            Sql("INSERT Reseller_Address (AccountId, AddressId, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", account, address);
            using (new FakeEndpoint(18093) { Reply = "{\"results\": [{\"geometry\": {\"location\": {\"lat\": 51.501009, \"lng\": -0.141588}}}]}" })
            {
                try
                {
                    var response = new NORDEMEXTasksIntegration(ConnectionString).UpdateUserAddress(new List<string> { address.ToString() });

                    Assert.True(response.Success, response.Message);
                    Assert.Equal(1, Count("User_Addresses", "AddressId = @p0 AND Latitude = 51.501009 AND Longitude = -0.141588", address));
                }
                finally
                {
                    Sql("DELETE Reseller_Address WHERE AddressId = @p0; DELETE User_Addresses WHERE AddressId = @p0; DELETE Accounts WHERE AccountId = @p1; " +
                        "DELETE System_Configuration WHERE SystemConfigID = @p2", address, account, row);
                }
            }
        }

        [Fact]
        public void ErpCredentialsTakeTheBackOfficeSystemFromTheConfigurationRow()
        {
            var row = Sql("INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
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
