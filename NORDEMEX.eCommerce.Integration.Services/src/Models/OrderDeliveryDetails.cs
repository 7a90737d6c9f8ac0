/*
 * Describes one delivery of an order item. It holds the order and delivery numbers, carrier and
 * tracking data, the delivery address, the item with its quantities, dimensions and weight, the
 * shipment method and status, and promotion ids. It also links the related ProductDetail entity
 * from the domain layer.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class OrderDeliveryDetails
    {
        public virtual ProductDetail ProductDetail { get; set; }
        public virtual string OrderNumber { get; set; }

        public virtual string DeliveryNumber { get; set; }

        /// <summary>
        /// DeliveryDate is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime DeliveryDate { get; set; }

        /// <summary>
        /// WebOrderId is a string here, unlike the int ADLWebOrderId in InvoiceSummaryItem.
        /// </summary>
        public virtual string WebOrderId { get; set; }

        public virtual string Reference { get; set; }

        public virtual string TrackingID { get; set; }

        public virtual string Carrier { get; set; }

        public virtual string Website { get; set; }

        /// <summary>
        /// Quantity and ItemQuantity are separate decimals, and neither is derived from the other.
        /// </summary>
        public virtual decimal Quantity { get; set; }

        public virtual string Address1 { get; set; }

        public virtual string Address2 { get; set; }

        public virtual string Address3 { get; set; }

        public virtual string City { get; set; }

        public virtual string Region { get; set; }

        public virtual string PostalCode { get; set; }

        public virtual string CountryCode { get; set; }

        public virtual string CustomerOrderReference { get; set; }

        public virtual string ItemCode { get; set; }

        public virtual string ItemDescription { get; set; }

        public virtual decimal ItemQuantity { get; set; }

        /// <summary>
        /// The property is spelled Lenght, so any mapping by name must use that spelling.
        /// </summary>
        public virtual decimal Lenght { get; set; }

        public virtual decimal Width { get; set; }

        public virtual decimal Height { get; set; }

        public virtual decimal Weight { get; set; }

        public virtual string ShipmentMethod { get; set; }

        public virtual string DeliveryStatus { get; set; }

        public virtual string PromoPartId { get; set; }

        public virtual string PromoProductId { get; set; }
    }
}
