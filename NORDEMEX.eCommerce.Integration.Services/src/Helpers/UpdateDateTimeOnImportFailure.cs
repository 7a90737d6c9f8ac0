namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Values of ServiceConfiguration.UpdateDateTimeOnFailure: what an import does with its
    /// last-update stamp after a failed run.
    /// </summary>
    public static class UpdateDateTimeOnImportFailure
    {
        /// <summary>
        /// The stamp is set to one day before now, so the next run fetches the last day again.
        /// </summary>
        public const int Current = 0;

        /// <summary>
        /// The stamp reached by the records that did import is kept.
        /// </summary>
        public const int DoNotAdjust = 1;
    }
}
