/*
 * Carries one flat price lookup result: whether special or promotion price lists were found, the
 * ids of the matching price and promotion records, VAT, up to nine quantity and price slots, sale
 * prices, discount, RRP and product group.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using Common.Domain;
    using NORDEMEX.eCommerce.Domain;

    public class GetQuantityBreaksAndPrices : Entity
    {
        /// <summary>
        /// The Found fields and HasPricePromotion are strings, not bools, so their values are
        /// whatever the code filling them stores.
        /// </summary>
        public virtual string SpecialPriceListFound { get; set; }
        public virtual string PromotionPriceListFound { get; set; }
        /// <summary>
        /// The id fields are non-nullable ints, so an absent record reads as 0 rather than null.
        /// </summary>
        public virtual int PriceListId { get; set; }
        public virtual int PriceDetailId { get; set; }
        public virtual int PromotionId { get; set; }
        public virtual int PromotionHeaderId { get; set; }
        public virtual int PromotionLineId { get; set; }
        public virtual decimal VatPercentage { get; set; }
        public virtual decimal VatAmount { get; set; }
        /// <summary>
        /// Price1 to Price9 and Qty1 to Qty9 are nine numbered slots each; nothing here orders or
        /// pairs them, so unused slots simply stay at decimal zero.
        /// </summary>
        public virtual decimal Price1 { get; set; }
        public virtual decimal Price2 { get; set; }
        public virtual decimal Price3 { get; set; }
        public virtual decimal Price4 { get; set; }
        public virtual decimal Price5 { get; set; }
        public virtual decimal Price6 { get; set; }
        public virtual decimal Price7 { get; set; }
        public virtual decimal Price8 { get; set; }
        public virtual decimal Price9 { get; set; }
        public virtual decimal Qty1 { get; set; }
        public virtual decimal Qty2 { get; set; }
        public virtual decimal Qty3 { get; set; }
        public virtual decimal Qty4 { get; set; }
        public virtual decimal Qty5 { get; set; }
        public virtual decimal Qty6 { get; set; }
        public virtual decimal Qty7 { get; set; }
        public virtual decimal Qty8 { get; set; }
        public virtual decimal Qty9 { get; set; }
        public virtual decimal SalesPriceExVat1 { get; set; }
        public virtual decimal SalesPriceIncVat { get; set; }
        public virtual decimal DiscountPercentage { get; set; }
        public virtual decimal DiscountAmount { get; set; }
        public virtual decimal RRPIncVat { get; set; }
        public virtual string HasPricePromotion { get; set; }
        public virtual decimal PORPercentage { get; set; }
        public virtual string ProductGroup { get; set; }
        /// <summary>
        /// The explicit constructor is empty, so every field starts at its default value.
        /// </summary>
        public GetQuantityBreaksAndPrices()
        {
        }
    }
}
