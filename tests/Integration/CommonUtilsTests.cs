using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using Xunit;

namespace NORDEMEX.Tests.Integration
{
    public class CommonUtilsTests
    {
        // Email templates name their addresses by EmailType as the WebContent rows store them.
        [Fact]
        public void EmailAddressJoinsTheCompanyAndUserAddressesNamedByTheTemplate()
        {
            var company = new CompanyDetail { CompanyEmailSales = "sales@127.0.0.1", CompanyEmailSupport = "support@127.0.0.1" };

            // The result follows the template's order of names, not the order of the company's
            // fields. UserEmailAddress takes the address passed in.
            Assert.Equal("support@127.0.0.1,sales@127.0.0.1,user@127.0.0.1",
                CommonUtils.EmailAddress("CompanyEmailSupport,CompanyEmailSales,UserEmailAddress", company, "user@127.0.0.1"));
            // A name that matches no known field adds nothing; it is not copied through as an
            // address.
            Assert.Equal("", CommonUtils.EmailAddress("Sales", company, "user@127.0.0.1"));
        }
    }
}
