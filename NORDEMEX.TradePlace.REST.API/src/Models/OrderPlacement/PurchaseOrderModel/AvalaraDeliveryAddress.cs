/*
 * Holds a delivery address as plain settable properties: three free-text lines, town, county, post
 * code and a Country entity. There is no validation or behaviour.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    public class AvalaraDeliveryAddress
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public Country Country { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string PostCode { get; set; }
    }
}
