using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;

/// <summary>
/// The FedEx settings as ManagementBase reads them from System_Configuration; the same settings
/// the shipping helpers take.
/// </summary>
public class ApiFedExConfiguration : FedExConfiguration
{
}
