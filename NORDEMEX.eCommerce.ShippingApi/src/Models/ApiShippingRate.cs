using System;

namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// One priced service from a provider; Delivery is MinValue when the provider gave no date.
    /// </summary>
    public class ApiShippingRate
    {
        public ApiShippingRate(string provider, string providerCode, string name, decimal totalCharges, DateTime delivery)
        {
            Provider = provider;
            ProviderCode = providerCode;
            Name = name;
            TotalCharges = totalCharges;
            Delivery = delivery;
        }

        public string Provider { get; set; }
        public string ProviderCode { get; set; }
        public string Name { get; set; }
        public decimal TotalCharges { get; set; }
        public DateTime Delivery { get; set; }
    }
}
