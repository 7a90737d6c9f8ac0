namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// A delivery option the shop offers; DeliveryServiceId is "charge,line,rule" and
    /// CarrierServiceCode tells which provider can price it.
    /// </summary>
    public class LorviViaShippingRate
    {
        public string DeliveryServiceId { get; set; }
        public string CarrierName { get; set; }
        public string CarrierServiceCode { get; set; }
        public string ServiceDescription { get; set; }
        public string Description { get; set; }
        public bool IsFreeDelivery { get; set; }
        public bool CustomerOverride { get; set; }
        public decimal RateExVat { get; set; }
        public decimal RateValue { get; set; }
        public bool IsApiService { get; set; }
    }
}
