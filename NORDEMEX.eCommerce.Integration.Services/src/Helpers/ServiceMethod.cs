namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Service names of the service configuration rows.
    /// </summary>
    public enum ServiceMethod
    {
        CreateBusinessPartner
    }
}
