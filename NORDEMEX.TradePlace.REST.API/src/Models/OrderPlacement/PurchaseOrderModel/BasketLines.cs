/*
 * Carries a basket summary: item count; goods, VAT and order totals; delivery, shipping and
 * discount figures; ship-to details; display flags; links; and the order lines. Every member is a
 * plain settable property with no checks. The totals are whatever the caller assigns and are never
 * recomputed from OrderLineItems.
 */
using System.Collections.Generic;
using System.Web.Mvc;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    public class BasketLines
    {
        public bool changedAddress { get; set; }
        public int NoOfItemsInBasket { get; set; }
        /// <summary>
        /// Goods, VAT and order totals are independent fields; nothing here keeps TotalOrderValue
        /// equal to goods plus VAT.
        /// </summary>
        public decimal TotalGoodsValues { get; set; }
        public decimal TotalVatValue { get; set; }
        public decimal TotalOrderValue { get; set; }
        public string LastAddedLineProductName { get; set; }
        public int OrderId { get; set; }
        public bool HasPromotionLines { get; set; }
        public bool CanEdit { get; set; }
        public string CheckOutUrl { get; set; }
        public decimal ShippingChrge { get; set; }
        public int ShippingMethod { get; set; }
        public int DeliveryChargeId { get; set; }
        public decimal DeliveryCharge { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolume { get; set; }
        public string FreeShipping { get; set; }
        public int? VoucherId { get; set; }
        public decimal DiscountAmnt { get; set; }
        public decimal DiscountPerc { get; set; }
        public string ShipToAddressLine1 { get; set; }
        public string PostCode { get; set; }
        public string ShipToCity { get; set; }
        public int DeliveryCountryId { get; set; }
        public IList<OrderLine> OrderLineItems { get; set; }
        /// <summary>
        /// Unlike OrderLineItems, this list is not created by the constructor and stays null until
        /// it is assigned.
        /// </summary>
        public IList<SelectListItem> DeliveryCharges { get; set; }
        public string DeliveryServiceId { get; set; }
        public string OrderLinesUrl { get; set; }
        public string OrderSubLinesUrl { get; set; }
        public string EstimateDeliveryServicesURL { get; set; }
        public bool DisplaySaveOrder { get; set; }
        public bool DisplayCancelOrder { get; set; }
        public bool DisplayEstimatedDelivery { get; set; }
        public bool DisplayDiscountCodeOption { get; set; }
        public string NameofCharge { get; set; }
        public decimal AdditionalShippingCharge { get; set; }
        public decimal PaymentGoodsValue { get; set; }
        public decimal PaymentVatValue { get; set; }
        public decimal PaymentValue { get; set; }
        public string DisplayMessage { get; set; }

        public bool IsEstimateDeliveryServices { get; set; }

        /// <summary>
        /// OrderLineItems starts as an empty list, so callers can add lines to it or loop over it
        /// without a null check.
        /// </summary>
        public BasketLines()
        {
            OrderLineItems = new List<OrderLine>();
        }
    }
}
