namespace NORDEMEX.eCommerce.ShippingApi.Models.Configurations
{
    /// <summary>
    /// The UPS rate and time-in-transit settings (Shipping Settings / Rate API / UPS).
    /// </summary>
    public class UPSConfiguration
    {
        public bool UseApi { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AccessLicenseNumber { get; set; }
        public string RateApiURL { get; set; }
        public string TimeInTransitApiURL { get; set; }
        public int MaximumParcelWeight { get; set; }
        public bool LoggingEnabled { get; set; }
        public string LoggingFilePath { get; set; }
    }
}
