using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// Stage of a placed order; open orders are those Ordered or Processed.
    /// </summary>
    public enum OrderStatusType
    {
        [Description("Ordered")]
        Ordered = 1,

        [Description("Processed")]
        Processed = 2
    }
}
