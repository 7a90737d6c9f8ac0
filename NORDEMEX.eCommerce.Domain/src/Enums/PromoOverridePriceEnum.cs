/*
 * Three promo price choices, numbered 1 to 3: LorviVia price, requested price or rejecting the
 * order.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum PromoOverridePriceEnum
    {
        [Description("LorviVia Price")]
        LorviViaPrice = 1,

        [Description("Requested Price")]
        RequestedPrice = 2,

        [Description("Reject Order")]
        RejectOrder = 3
    }
}
