/*
 * Picks among eight email addresses, implicitly numbered 0 to 7; CompanyEmailEnquiries is the
 * default.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum EmailType
    {
        CompanyEmailEnquiries,

        CompanyEmailSupport,

        CompanyEmailSales,

        CompanyEmailInfo,

        CompanyEmailAccounts,

        UserEmailAddress,

        CompanyEmailSalesBcc1,

        CompanyEmailSalesBcc2
    }
}
