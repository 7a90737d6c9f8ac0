namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Sources recorded on a data exchange row.
    /// </summary>
    public enum DataExchangeSource
    {
        Sagev1000v3
    }
}
