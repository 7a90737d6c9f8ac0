/*
 * Two outcomes, Success 1 and Failed 2; the default 0 names neither.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum CommunicationStatus
    {
        [Description("Success")]
        Success = 1,

        [Description("Failed")]
        Failed = 2
    }
}
