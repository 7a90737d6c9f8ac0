using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// PriceAndQtyBreaks entity
    /// </summary>
    public class PriceAndQtyBreaks : NORDEMEX.Common.Domain.Entity
    {
        #region public properties

        /// <summary>
        /// The found-flags here are strings, not bool, like PromotionPriceFound and
        /// HasPricePromotion, so compare them against the same text values their writer uses.
        /// </summary>
        public virtual string SpecialPriceFound { get; set; }

        public virtual string PriceType { get; set; }
        public virtual decimal AddValue { get; set; }

        public virtual decimal NewPrice { get; set; }

        public virtual string PromotionPriceFound { get; set; }

        /// <summary>
        /// The amounts are non-nullable decimals, so a row with no promotion still carries 0 here
        /// and in PromoDiscount. Test PromotionPriceFound or HasPricePromotion rather than looking
        /// for a missing value.
        /// </summary>
        public virtual decimal PromoPrice { get; set; }
       
        /// <summary>
        /// The amount which was discounted on the product
        /// </summary>
        public virtual decimal PromoDiscount { get; set; }

        public virtual string PricePromotionOfferType { get; set; }

        /// <summary>
        /// BasePrice sits beside InitialPriceExVat from the pricing engine, and nothing here keeps
        /// the two equal. The promotion Id fields that follow are plain ints, so they read 0 when
        /// no promotion was found, and 0 cannot serve as a real Id.
        /// </summary>
        public virtual decimal BasePrice { get; set; }

        /// <summary>
        /// The Id of the Promotion found
        /// </summary>
        public virtual int PricePromotionId { get; set; }
        /// <summary>
        /// The header Id of the Promotion found
        /// </summary>
        public virtual int PricePromotionHeaderId { get; set; }
        /// <summary>
        /// Line Id of the Promotion found
        /// </summary>
        public virtual int PricePromotionLineId { get; set; }
        /// <summary>
        /// The base price ex VAT from the pricing engine
        /// </summary>
        public virtual decimal InitialPriceExVat { get; set; }

        /// <summary>
        /// The base price inc VAT from the pricing engine
        /// </summary>
        public virtual decimal InitialPriceIncVat { get; set; }

        /// <summary>
        /// The price list price ex VAT from the pricing engine
        /// </summary>
        public virtual decimal PriceListPriceExVat { get; set; }

        /// <summary>
        /// The price list price inc VAT from the pricing engine
        /// </summary>
        public virtual decimal PriceListPriceIncVat { get; set; }

        /// <summary>
        /// The sales price ex VAT from the pricing engine
        /// </summary>
        public virtual decimal SalesPriceExVat { get; set; }

        /// <summary>
        /// The sales price inc VAT from the pricing engine
        /// </summary>
        public virtual decimal SalesPriceIncVat { get; set; }

        /// <summary>
        /// The discount percentage from the pricing engine
        /// </summary>
        public virtual decimal DiscountPercentage { get; set; }
        
        /// <summary>
        /// The discount amount from the pricing engine
        /// </summary>
        public virtual decimal DiscountAmount { get; set; }

        /// <summary>
        /// The Vat percentage from the pricing engine
        /// </summary>
        public virtual decimal VatPercentage { get; set; }

        /// <summary>
        /// The vat amount from the pricing engine
        /// </summary>
        public virtual decimal VatAmount { get; set; }

        /// <summary>
        /// The RRP price inc VAT from the pricing engine
        /// </summary>
        public virtual decimal RRPIncVat { get; set; }

        /// <summary>
        /// Whether the Price has a Promotion against it from pricing engine
        /// </summary>
        public virtual string HasPricePromotion { get; set; }
        /// <summary>
        /// The POR percentage from the pricing engine
        /// </summary>
        public virtual decimal PORPercentage { get; set; }


        /// <summary>
        /// product group of product
        /// </summary>
        public virtual string ProductGroup { get; set; }

        #endregion

    }
}
