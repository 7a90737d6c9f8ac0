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
        Running = InProgress, Started = InProgress, Processing = InProgress, InProcess = InProgress,
        IsInProcess = InProgress, IN_PROGRESS = InProgress, OnGoing = InProgress, Bussy = InProgress,
        Open = InProgress, Sending = InProgress, Initiated = InProgress, New = InProgress,
        Idle = InProgress, doing = InProgress, Data_Mapped_and_Loaded = InProgress,
        Completed = Complete, completed = Complete, Processed = Complete, Success = Complete,
        Successful = Complete, Passed = Complete, Sent = Complete,
        Error = Failed, Errored = Failed, FAILED = Failed, Fail = Failed, Failure = Failed,
        ProcessingError = Failed, LastRunFailed = Failed, Reject = Failed,
        Hold = LicenseIssue, NotAllowed = LicenseIssue, EmailedPastEffectiveDate = LicenseIssue, Abort = LicenseIssue,
        // A stalled order export set back to Pending is sent again by the next run.
        Resent = Pending
    }
}
