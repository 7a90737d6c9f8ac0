using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;

/// <summary>
/// The UPS settings as ManagementBase reads them from System_Configuration; the same settings the
/// shipping helpers take.
/// </summary>
public class ApiUPSConfiguration : UPSConfiguration
{
}
