namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// A sender or recipient address as the providers are sent it; County holds the state or
    /// province code.
    /// </summary>
    public class RateAddress
    {
        public int AddressId { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string PostCode { get; set; }
        public string CountryCode { get; set; }
    }
}
