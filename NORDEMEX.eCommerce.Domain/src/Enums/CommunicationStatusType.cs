using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// Status written on a Communication row by the jobs that send mail. A mail is sent at once
    /// after its row is saved, so every starting status is stored as CommunicationStatus.Success
    /// and a failed send turns it into CommunicationStatus.Failed.
    /// </summary>
    public enum CommunicationStatusType
    {
        [Description("Success")]
        New = (int)CommunicationStatus.Success,

        [Description("Failed")]
        Error = (int)CommunicationStatus.Failed,

        Processing = New, Active = New, Queued = New, InProgress = New, Brodcast = New
    }
}
