using System;
using System.Web.Security;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Sage
{
    // The user import as the integration start runs it (SageIntegration.Execute, job
    // Sagev1000/ImportUsers, and v2-v4's): each customer's web login made through Membership and
    // Roles on the database's aspnet_* procedures.
    public partial class SageJobsTests
    {
        // The shop's defaults that the import needs (currency, country, visibility group) and its job
        // row; Dispose removes them and what the import added under the tag.
        private sealed class UserImport : IDisposable
        {
            private readonly FakeEndpoint sage;
            public readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            private readonly int job, currency, country, visibility, control;
            private readonly Type integration;

            public UserImport(FakeEndpoint sage, string serviceType = "Sagev1000", Type integration = null)
            {
                this.sage = sage;
                this.integration = integration ?? typeof(SageIntegration);
                job = AddJob(serviceType, "ImportUsers");
                currency = Sql("INSERT All_Currencies (ISOCurrencyCode, DateTimeStamp) VALUES ('GBP', GETDATE())");
                country = Sql("INSERT All_Countries (ISOCountryCode2, DateTimeStamp, VatRegistrationNumberInUse, ApplyVatToRetailCustomers, ExtraNoOfDaysRequiredForDelivery, MaximumOrderWeight, " +
                              "AddressValidation, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) VALUES ('GB', GETDATE(), 0, 0, 0, 0, 0, 0, 0, 0, 0)");
                visibility = Sql("INSERT Customer_Type (Code, GroupType, PromotionGroup, HomePageFeaturePanel1, HomePageFeaturePanel2, HomePageFeaturePanel3, HomePageFeaturePanel4, DateTimeStamp) " +
                                 "VALUES (@p0, 'VisibilityGroup', 0, 0, 0, 0, 0, GETDATE())", Tag);
                control = Sql("INSERT ECommerce_Control (CurrencyId, CountryId, DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId) " +
                              "VALUES (@p0, @p1, GETDATE(), 0, 0, 0, @p2, 0)", currency, country, visibility);
            }

            public string Email(string name)
            {
                return Tag + "@" + name + ".example";
            }

            // Runs the import with Sage sending one customer of the type and e-mail given (its code
            // and trade user name the tag unless given).
            public void Run(string customerType, string email, string code = null)
            {
                code = code ?? Tag;
                sage.Reply = Reply("GetUsers", "response", "<row><EmailAddress>" + email + "</EmailAddress><ModifiedDate>2024-05-06 07:08:09</ModifiedDate>" +
                    "<CustomerType>" + customerType + "</CustomerType><UserName>" + code + "</UserName><PaymentType>" + Tag + "</PaymentType><Password>pass" + Tag + "</Password>" +
                    "<Active>Y</Active><CustomerCode>" + code + "</CustomerCode></row>");
                integration.GetMethod("Execute").Invoke(Activator.CreateInstance(integration, ConnectionString), null);
            }

            public void Dispose()
            {
                foreach (var name in new[] { Tag, Email("one"), Email("two") })
                    Membership.DeleteUser(name);
                Sql("DELETE User_Addresses WHERE UserId IN (SELECT UserId FROM Users WHERE UserName LIKE @p0); DELETE Users WHERE UserName LIKE @p0; " +
                    "DELETE Customer_Type_Link WHERE CustomerId IN (SELECT AccountId FROM Accounts WHERE AccountCode LIKE @p0); DELETE Accounts WHERE AccountCode LIKE @p0; " +
                    "DELETE PaymentProfileBOLines WHERE PaymentProfileBOID IN (SELECT PaymentProfileBOID FROM PaymentProfileBO WHERE PaymentProfileBOCode = @p1); " +
                    "DELETE PaymentProfileBO WHERE PaymentProfileBOCode = @p1; DELETE All_Payment_Methods WHERE PaymentMethodBOCode = @p1; DELETE ECommerce_Control WHERE ControlId = @p2; " +
                    "DELETE Customer_Type WHERE CustomerTypeId = @p3; DELETE All_Countries WHERE CountryId = @p4; DELETE All_Currencies WHERE CurrencyId = @p5",
                    Tag + "%", Tag, control, visibility, country, currency);
                RemoveJob(job);
            }
        }

        private static int Logins(string userName, string email)
        {
            return Count("aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId", "u.UserName = @p0 AND m.Email = @p1", userName, email);
        }

        [Fact]
        public void V1UserImportMakesATradeCustomersLoginInItsRoleAndALaterRunUpdatesItsEmail()
        {
            using (var import = new UserImport(sage))
            {
                import.Run("T", import.Email("one"));

                Assert.Equal(1, Count("Users", "UserName = @p0 AND UserEmailAddress = @p1", import.Tag, import.Email("one")));
                Assert.Equal(1, Logins(import.Tag, import.Email("one")));
                Assert.Equal(new[] { "Trade" }, Roles.GetRolesForUser(import.Tag));

                import.Run("T", import.Email("two"));

                Assert.Equal(1, Count("Users", "UserName = @p0 AND UserEmailAddress = @p1", import.Tag, import.Email("two")));
                Assert.Equal(1, Logins(import.Tag, import.Email("two")));
                Assert.Equal(new[] { "Trade" }, Roles.GetRolesForUser(import.Tag));
            }
        }

        // Sage has no user ids: a trade customer is matched by its user name, a retail one (its user
        // name its e-mail) by its e-mail, so each keeps its own user and login.
        [Theory]
        [InlineData("Sagev1000", typeof(SageIntegration))]
        [InlineData("Sagev1000v2", typeof(Sagev1000v2Integration))]
        [InlineData("Sagev1000v3", typeof(Sagev1000v3Integration))]
        [InlineData("Sagev1000v4", typeof(Sagev1000v4Integration))]
        public void UserImportKeepsATradeAndARetailCustomersOwnUsersAndLogins(string serviceType, Type integration)
        {
            using (var import = new UserImport(sage, serviceType, integration))
            {
                import.Run("T", import.Email("one"));
                import.Run("R", import.Email("two"), import.Tag + "b");

                Assert.Equal(1, Count("Users", "UserName = @p0 AND UserEmailAddress = @p1", import.Tag, import.Email("one")));
                Assert.Equal(1, Count("Users", "UserName = @p0", import.Email("two")));
                Assert.Equal(1, Logins(import.Tag, import.Email("one")));
                Assert.Equal(1, Logins(import.Email("two"), import.Email("two")));
                Assert.Equal(new[] { "Retail" }, Roles.GetRolesForUser(import.Email("two")));
            }
        }

        // A run's record left in progress for more than a day is taken as a stopped run's and
        // removed by the next run, which goes ahead.
        [Theory]
        [InlineData("Sagev1000", typeof(SageIntegration))]
        [InlineData("Sagev1000v2", typeof(Sagev1000v2Integration))]
        [InlineData("Sagev1000v3", typeof(Sagev1000v3Integration))]
        [InlineData("Sagev1000v4", typeof(Sagev1000v4Integration))]
        public void UserImportRemovesTheRecordOfARunStoppedADayAgo(string serviceType, Type integration)
        {
            using (var import = new UserImport(sage, serviceType, integration))
            {
                var job = Sql("SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType = @p0 AND ServiceName = 'ImportUsers'", serviceType);
                var stopped = Sql("INSERT Data_Exchange (ServiceConfigurationId, Status, FailedAttempts, DateTimeStamp) VALUES (@p0, @p1, 0, @p2)",
                                  job, (int)DataExchangeStatusType.InProgress, DateTime.Now.AddDays(-2));

                import.Run("T", import.Email("one"));

                Assert.Equal(0, Count("Data_Exchange", "DataExchangeId = @p0", stopped));
                Assert.Equal(1, Count("Users", "UserName = @p0", import.Tag));
            }
        }

        // A login that an earlier import left without its user (its save failed) has the name: the
        // provider reports the name in use, and the import deletes that login and makes its own.
        [Fact]
        public void V1UserImportReplacesALoginLeftUnderTheCustomersName()
        {
            using (var import = new UserImport(sage))
            {
                Membership.CreateUser(import.Tag, "left" + import.Tag, import.Email("left"));

                import.Run("T", import.Email("one"));

                Assert.Equal(1, Count("Users", "UserName = @p0", import.Tag));
                Assert.Equal(1, Logins(import.Tag, import.Email("one")));
                Assert.Equal(new[] { "Trade" }, Roles.GetRolesForUser(import.Tag));
            }
        }
    }
}
