/*
 * Holds one price result for a product and account. It has keys for the account, product detail,
 * product BO id, tax code lookup and unit of measure. It also has the initial, price-list and
 * sales prices, each with and without VAT, plus discount, VAT, RRP and POR figures.
 */
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductCustomerPrice : Entity
    {
        #region public properties

        public virtual int AccountId { get; set; }
        public virtual int ProductDetailId { get; set; }
        public virtual int ProductBOId { get; set; }

        public virtual int ProductDetailTaxCodeLookupId { get; set; }

        public virtual decimal InitialPriceExVat { get; set; }

        public virtual decimal InitialPriceIncVat { get; set; }

        public virtual decimal PriceListPriceExVat { get; set; }

        public virtual decimal PriceListPriceIncVat { get; set; }

        public virtual decimal SalesPriceExVat { get; set; }

        public virtual decimal SalesPriceIncVat { get; set; }

        /// <summary>
        /// Percentage and amount fields for discount and VAT are stored side by side; nothing here
        /// derives one from the other, so each must be set.
        /// </summary>
        public virtual decimal DiscountPercentage { get; set; }
        
        public virtual decimal DiscountAmount { get; set; }

        public virtual decimal VatPercentage { get; set; }

        public virtual decimal VatAmount { get; set; }

        public virtual decimal RRPIncVat { get; set; }

        /// <summary>
        /// HasPricePromotion and SpecialPriceFound are strings rather than bools, so their values
        /// are whatever flags the writer uses.
        /// </summary>
        public virtual string HasPricePromotion { get; set; }

        public virtual decimal PORPercentage { get; set; }

        public virtual string SpecialPriceFound { get; set; }

        public virtual int UnitOfMeasurementId { get; set; }
        #endregion public properties
    }
}
