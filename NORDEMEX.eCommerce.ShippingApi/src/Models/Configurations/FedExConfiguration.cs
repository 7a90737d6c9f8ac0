namespace NORDEMEX.eCommerce.ShippingApi.Models.Configurations
{
    /// <summary>
    /// The FedEx rate and address validation settings (Shipping Settings / Rate API / FedEx); an
    /// empty AddressApiURL sends every address as business.
    /// </summary>
    public class FedExConfiguration
    {
        public bool UseApi { get; set; }
        public string Key { get; set; }
        public string Password { get; set; }
        public string AccountNumber { get; set; }
        public string MeterNumber { get; set; }
        public string HubId { get; set; }
        public string RateApiURL { get; set; }
        public string AddressApiURL { get; set; }
        public int MaximumParcelWeight { get; set; }
        public bool LoggingEnabled { get; set; }
        public string LoggingFilePath { get; set; }
    }
}
