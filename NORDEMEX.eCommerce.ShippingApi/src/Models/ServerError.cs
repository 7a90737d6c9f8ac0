namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// An error reported by a provider's service: its code, text and where it came from.
    /// </summary>
    public class ServerError
    {
        public string Number { get; set; }
        public string Description { get; set; }
        public string Source { get; set; }
    }
}
