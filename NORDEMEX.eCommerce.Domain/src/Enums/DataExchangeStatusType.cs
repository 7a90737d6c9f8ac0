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
        LicenseIssue = 4,

        /// <summary>
        /// A run that finished but with some failed items (alert emails report it with Failed).
        /// </summary>
        [Description("Passed With Errors")]
        PassedWithErrors = 5,

        // Names the integration jobs use for the statuses above: each job's run lock, end and
        // licence states share the stored values, so any job's row reads the same everywhere.
        // Each carries its value's description, as ToString may give any name of a value.
        [Description("InProgress")] Running = InProgress,
        [Description("InProgress")] Started = InProgress,
        [Description("InProgress")] Processing = InProgress,
        [Description("InProgress")] InProcess = InProgress,
        [Description("InProgress")] IsInProcess = InProgress,
        [Description("InProgress")] IN_PROGRESS = InProgress,
        [Description("InProgress")] OnGoing = InProgress,
        [Description("InProgress")] Bussy = InProgress,
        [Description("InProgress")] Open = InProgress,
        [Description("InProgress")] Sending = InProgress,
        [Description("InProgress")] Initiated = InProgress,
        [Description("InProgress")] New = InProgress,
        [Description("InProgress")] Idle = InProgress,
        [Description("InProgress")] doing = InProgress,
        [Description("InProgress")] Data_Mapped_and_Loaded = InProgress,
        [Description("Complete")] Completed = Complete,
        [Description("Complete")] completed = Complete,
        [Description("Complete")] Processed = Complete,
        [Description("Complete")] Success = Complete,
        [Description("Complete")] Successful = Complete,
        [Description("Complete")] Passed = Complete,
        [Description("Complete")] Sent = Complete,
        [Description("Failed")] Error = Failed,
        [Description("Failed")] Errored = Failed,
        [Description("Failed")] FAILED = Failed,
        [Description("Failed")] Fail = Failed,
        [Description("Failed")] Failure = Failed,
        [Description("Failed")] ProcessingError = Failed,
        [Description("Failed")] LastRunFailed = Failed,
        [Description("Failed")] Reject = Failed,
        [Description("License Issue, please contact reseller")] Hold = LicenseIssue,
        [Description("License Issue, please contact reseller")] NotAllowed = LicenseIssue,
        [Description("License Issue, please contact reseller")] EmailedPastEffectiveDate = LicenseIssue,
        [Description("License Issue, please contact reseller")] Abort = LicenseIssue,
        // A stalled order export set back to Pending is sent again by the next run.
        [Description("Pending")] Resent = Pending
    }
}
