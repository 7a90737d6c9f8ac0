using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// GetAllSalesPrices entity
    /// </summary>
    public class GetAllSalesPrices : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        #endregion

        #region public properties
        ///<summary>
        /// The base price ex VAT from the pricing engine
        /// </summary>
        public virtual decimal InitialPriceExVat { get; set; }

        /// <summary>
        /// The base price inc Vat from the pricing engine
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
        /// Whether the Price has a Promotion against it
        /// </summary>
        public virtual string HasPricePromotion { get; set; }

        /// <summary>
        /// The POR percentage from the pricing engine
        /// </summary>
        public virtual decimal PORPercentage { get; set; }

        /// <summary>
        /// Line Id of the Promotion found
        /// </summary>
        public virtual int PricePromotionLineId { get; set; }


        #endregion

    }
}
