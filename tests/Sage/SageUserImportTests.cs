using System;
using System.Web.Security;
using NORDEMEX.eCommerce.Integration.Services;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Sage
{
    // The Sage 1000 v1 user import as the integration start runs it (SageIntegration.Execute, job
    // Sagev1000/ImportUsers): each customer's web login made through Membership and Roles on the
    // database's aspnet_* procedures, Sage's GetUsers answered by a FakeEndpoint. The shop's defaults
    // (currency, country, visibility group) are the test's rows; each test removes what it and the
    // job add.
    public class SageUserImportTests : IDisposable
    {
        private readonly FakeEndpoint sage = new FakeEndpoint();
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly int credentials, job, currency, country, visibility, control;

        public SageUserImportTests()
        {
            credentials = Sql("INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
                              "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'Sagev1000', @p0, GETDATE())", sage.Url);
            job = AddJob("Sagev1000", "ImportUsers");
            currency = Sql("INSERT All_Currencies (ISOCurrencyCode, DateTimeStamp) VALUES ('GBP', GETDATE())");
            country = Sql("INSERT All_Countries (ISOCountryCode2, DateTimeStamp, VatRegistrationNumberInUse, ApplyVatToRetailCustomers, ExtraNoOfDaysRequiredForDelivery, MaximumOrderWeight, " +
                          "AddressValidation, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) VALUES ('GB', GETDATE(), 0, 0, 0, 0, 0, 0, 0, 0, 0)");
            visibility = Sql("INSERT Customer_Type (Code, GroupType, PromotionGroup, HomePageFeaturePanel1, HomePageFeaturePanel2, HomePageFeaturePanel3, HomePageFeaturePanel4, DateTimeStamp) " +
                             "VALUES (@p0, 'VisibilityGroup', 0, 0, 0, 0, 0, GETDATE())", tag);
            control = Sql("INSERT ECommerce_Control (CurrencyId, CountryId, DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId) " +
                          "VALUES (@p0, @p1, GETDATE(), 0, 0, 0, @p2, 0)", currency, country, visibility);
        }

        public void Dispose()
        {
            foreach (var name in new[] { tag, Email("one"), Email("two") })
                Membership.DeleteUser(name);
            Sql("DELETE User_Addresses WHERE UserId IN (SELECT UserId FROM Users WHERE UserName LIKE @p0); DELETE Users WHERE UserName LIKE @p0; " +
                "DELETE Customer_Type_Link WHERE CustomerId IN (SELECT AccountId FROM Accounts WHERE AccountCode = @p1); DELETE Accounts WHERE AccountCode = @p1; " +
                "DELETE PaymentProfileBOLines WHERE PaymentProfileBOID IN (SELECT PaymentProfileBOID FROM PaymentProfileBO WHERE PaymentProfileBOCode = @p1); " +
                "DELETE PaymentProfileBO WHERE PaymentProfileBOCode = @p1; DELETE All_Payment_Methods WHERE PaymentMethodBOCode = @p1; DELETE ECommerce_Control WHERE ControlId = @p2; " +
                "DELETE Customer_Type WHERE CustomerTypeId = @p3; DELETE All_Countries WHERE CountryId = @p4; DELETE All_Currencies WHERE CurrencyId = @p5; " +
                "DELETE System_Configuration WHERE SystemConfigID = @p6", tag + "%", tag, control, visibility, country, currency, credentials);
            RemoveJob(job);
            sage.Dispose();
        }

        private string Email(string name)
        {
            return tag + "@" + name + ".example";
        }

        // Runs the import with Sage sending one customer of the type and e-mail given (its trade user
        // name is the tag).
        private void Import(string customerType, string email)
        {
            sage.Reply = SageJobsTests.Reply("GetUsers", "response", "<row><EmailAddress>" + email + "</EmailAddress><ModifiedDate>2024-05-06 07:08:09</ModifiedDate>" +
                "<CustomerType>" + customerType + "</CustomerType><UserName>" + tag + "</UserName><PaymentType>" + tag + "</PaymentType><Password>pass" + tag + "</Password>" +
                "<Active>Y</Active><CustomerCode>" + tag + "</CustomerCode></row>");
            new SageIntegration(ConnectionString).Execute();
        }

        private static int Logins(string userName, string email)
        {
            return Count("aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId", "u.UserName = @p0 AND m.Email = @p1", userName, email);
        }

        [Fact]
        public void TradeCustomersLoginIsMadeInItsRoleAndALaterRunUpdatesItsEmail()
        {
            Import("T", Email("one"));

            Assert.Equal(1, Count("Users", "UserName = @p0 AND UserEmailAddress = @p1", tag, Email("one")));
            Assert.Equal(1, Logins(tag, Email("one")));
            Assert.Equal(new[] { "Trade" }, Roles.GetRolesForUser(tag));

            Import("T", Email("two"));

            Assert.Equal(1, Count("Users", "UserName = @p0 AND UserEmailAddress = @p1", tag, Email("two")));
            Assert.Equal(1, Logins(tag, Email("two")));
            Assert.Equal(new[] { "Trade" }, Roles.GetRolesForUser(tag));
        }

        // A retail customer's user name is its e-mail: a new e-mail takes the old login out of its
        // role and deletes it, and makes one under the new name.
        [Fact]
        public void RetailCustomersNewEmailReplacesItsLoginWithOneUnderTheNewName()
        {
            Import("R", Email("one"));
            Import("R", Email("two"));

            Assert.Equal(1, Count("Users", "UserName = @p0", Email("two")));
            Assert.Equal(0, Count("aspnet_Users", "UserName = @p0", Email("one")));
            Assert.Equal(1, Logins(Email("two"), Email("two")));
            Assert.Equal(new[] { "Retail" }, Roles.GetRolesForUser(Email("two")));
        }

        // A login that an earlier import left without its user (its save failed) has the name: the
        // provider reports the name in use, and the import deletes that login and makes its own.
        [Fact]
        public void ImportReplacesALoginLeftUnderTheCustomersName()
        {
            Membership.CreateUser(tag, "left" + tag, Email("left"));

            Import("T", Email("one"));

            Assert.Equal(1, Count("Users", "UserName = @p0", tag));
            Assert.Equal(1, Logins(tag, Email("one")));
            Assert.Equal(new[] { "Trade" }, Roles.GetRolesForUser(tag));
        }
    }
}
