namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Message types recorded on a data exchange row.
    /// </summary>
    public enum DataExchangeType
    {
        ImportUserAddresses
    }
}
