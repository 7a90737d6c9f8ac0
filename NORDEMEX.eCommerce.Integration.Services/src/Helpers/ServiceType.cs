namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Back-office systems a service configuration row belongs to; the name is compared with the
    /// row's ServiceType upper-cased.
    /// </summary>
    public enum ServiceType
    {
        SAPB1
    }
}
