/*
 * Defines plain data holders for a purchase order line and its sub-lines, holding display,
 * pricing, quantity and stock values. There is no logic apart from OrderLine's constructor, which
 * makes sure a new line starts with an empty sub-line list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    /// <summary>
    /// No member computes Total, PaymentTotal, discounts, weights or volumes from the other fields.
    /// Whoever fills a line must keep these values consistent.
    /// </summary>
    public class OrderLine
    {
        public string ProductImageUrl { get; set; }
        public string ProductImageSmallUrl { get; set; }
        public string ProductImageMediumUrl { get; set; }
        public string ProductImageLargeUrl { get; set; }
        public string ProductImageXLargeUrl { get; set; }
        public string ProductImageAlt { get; set; }
        public string ProductImageTitle { get; set; }
        /// <summary>
        /// ProductDetailId, IsAmendItem and AllocationQty can be left null to mean "not set".
        /// Value-typed members such as OrderLineNo or IsOnPromotion instead default to 0 or false.
        /// </summary>
        public int? ProductDetailId { get; set; }
        public bool? IsAmendItem { get; set; }
        public string ProductName { get; set; }
        public bool IsOnPromotion { get; set; }
        public bool ShowPromotionalRibbon { get; set; }
        public string ProductDetailSlug { get; set; }
        public string BrandName { get; set; }
        public string ProductDescription { get; set; }
        public string ProductCode { get; set; }
        public decimal PriceExDiscountAmount { get; set; }
        /// <summary>
        /// Quantities are decimals, so fractional amounts such as 2.5 can be held.
        /// </summary>
        public decimal QtyToOrder { get; set; }
        public decimal PriceListPrice { get; set; }
        public decimal DiscountAmnt { get; set; }
        public decimal DiscountPerc { get; set; }
        public decimal Total { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolume { get; set; }
        public int OrderLineNo { get; set; }
        public int OrderSubLineNo { get; set; }
        public bool HasKitComponents { get; set; }
        public bool IsPromotionLine { get; set; }
        public bool IsPromotionPrice { get; set; }
        public int? AllocationQty { get; set; }
        public bool IsEditable { get; set; }
        /// <summary>
        /// Each sub-line carries its own OrderLineNo and OrderSubLineNo. No code checks that they
        /// match the parent line they are stored under.
        /// </summary>
        public IList<OrderSubLine> SubLineItems { get; set; }
        public bool DisplayQuantityTextBox { get; set; }
        public decimal MaxQtyPromotionItem { get; set; }
        public bool IsProductBuild { get; set; }
        public string Notes { get; set; }
        public string ProductBuildCode { get; set; }
        public decimal SupplyQty { get; set; }
        public decimal PaymentTotal { get; set; }

        /// <summary>
        /// The list is created here so callers can Add sub-lines without a null check. Assigning
        /// null through the setter afterwards undoes this.
        /// </summary>
        public OrderLine()
        {
            SubLineItems = new List<OrderSubLine>();
        }
    }

    /// <summary>
    /// Has no constructor and no nested collection, so every member starts at its type default.
    /// </summary>
    public class OrderSubLine
    {
        public string ProductImageUrl { get; set; }
        public string ProductImageSmallUrl { get; set; }
        public string ProductImageMediumUrl { get; set; }
        public string ProductImageLargeUrl { get; set; }
        public string ProductImageXLargeUrl { get; set; }
        public string ProductImageAlt { get; set; }
        public string ProductImageTitle { get; set; }
        public string ProductName { get; set; }
        public string BrandName { get; set; }
        public string ProductDescription { get; set; }
        public string ProductCode { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolume { get; set; }
        public decimal OrderPrice { get; set; }
        public decimal QtyToOrder { get; set; }
        public decimal Total { get; set; }
        public int OrderLineNo { get; set; }
        public int OrderSubLineNo { get; set; }
        public decimal StockQty { get; set; }
        public string InStock { get; set; }
        public string CustomStockLabel { get; set; }
        /// <summary>
        /// NextPODate and NextPODate2 are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null. Each date pairs with its own future quantity and label fields.
        /// </summary>
        public DateTime NextPODate { get; set; }
        public decimal FutureQuantity { get; set; }
        public string CustomStockLabelFutureQuantity { get; set; }
        public DateTime NextPODate2 { get; set; }
        public decimal FutureQuantity2 { get; set; }
        public string CustomStockLabelFutureQuantity2 { get; set; }
        public bool HasKitComponents { get; set; }
    }
}
