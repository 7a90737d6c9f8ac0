/*
 * Names four transaction outcomes, numbered 1 to 4. Each has a Description with readable text,
 * such as "Held for Review" for HeldforReview.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum AuthorizeNetTRResponseCode
    {
        [Description("Approved")]
        Approved = 1,

        [Description("Declined")]
        Declined = 2,

        [Description("Error")]
        Error = 3,

        [Description("Held for Review")]
        HeldforReview = 4
    }
}
