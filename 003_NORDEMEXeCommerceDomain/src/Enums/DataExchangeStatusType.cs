using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// All is -1 so it can act as a filter choice without clashing with a real status.
    /// </summary>
    public enum DataExchangeStatusType
    {
        [Description("All")]
        All = -1,

        /// <summary>
        /// Pending is 0, so an unset status reads as Pending.
        /// </summary>
        [Description("Pending")]
        Pending = 0,

        [Description("InProgress")]
        InProgress = 1,

        [Description("Complete")]
        Complete = 2,

        [Description("Failed")]
        Failed = 3,

        /// <summary>
        /// The only status whose description is a message for the user instead of a label.
        /// </summary>
        [Description("License Issue, please contact reseller")]
        LicenseIssue = 4
    }
}
