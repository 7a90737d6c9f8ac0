/*
 * Names three kinds of API traffic, numbered 1 to 3, each with readable Description text.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum APITrafficType
    {
        [Description("Order")]
        Order = 1,

        [Description("StockLevel")]
        StockLevel = 2,

        [Description("OrderRequest")]
        OrderRequest = 3
    }
}
