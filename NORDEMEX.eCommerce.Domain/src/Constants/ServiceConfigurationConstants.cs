namespace NORDEMEX.eCommerce.Domain.Constants
{
    /// <summary>
    /// Service types and names as stored in Service_Configuration, grouped for the jobs that look
    /// up their own configuration row.
    /// </summary>
    public static class ServiceConfigurationConstants
    {
        public static class Type
        {
            public const string ChannelUtility = "ChannelUtility";
        }

        public static class Name
        {
            public const string SendProductDataUpdate = "SendProductDataUpdate";
        }
    }
}
