/*
 * Six custom text members numbered 2 to 7 to match their names. No member has 0 or 1, so the
 * default value names none.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum ProductDetailPage
    {

        [Description("Custom Text 2")]
        CustomText2 = 2,

        [Description("Custom Text 3")]
        CustomText3 = 3,

        [Description("Custom Text 4")]
        CustomText4 = 4,

        [Description("Custom Text 5")]
        CustomText5 = 5,

        [Description("Custom Text 6")]
        CustomText6 = 6,

        [Description("Custom Text 7")]
        CustomText7 = 7,
    }
}
