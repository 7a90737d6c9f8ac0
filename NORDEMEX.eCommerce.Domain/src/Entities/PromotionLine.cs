/*
 * Models promotions as a tree: a Promotion with its date range, warehouse and currency owns
 * PromotionHeaders, and each header owns PromotionLines. PromotionList rows supply up to three
 * lists that headers, lines and results refer to through numbered slots 1 to 3. Headers carry
 * nullable keys for product, group, customer and customer type, and lines carry quantities, prices
 * and units. Constructors create every collection empty. In Promotion, PromotionHeader and
 * PromotionList the properties are virtual, while in PromotionLine only the references and lists
 * are virtual and the scalar values are not.
 */
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{

    /// <summary>
    /// FromDate and ToDate are non-nullable, so every promotion has both bounds; PromotionHeader
    /// holds neither a currency nor a warehouse, so headers reach them only through this object.
    /// </summary>
    public class Promotion : NORDEMEX.Common.Domain.Entity
    {
        public Promotion() { PromotionHeaders = new List<PromotionHeader>(); PromotionResults = new List<PromotionResult>(); }
        public virtual String PromotionCode { get; set; }
        public virtual String Description { get; set; }
        public virtual DateTime FromDate { get; set; }
        public virtual DateTime ToDate { get; set; }
        public virtual String WarehouseCode { get; set; }
        public virtual Int32 CurrencyId { get; set; }
        public virtual String BackOfficeReference { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
        public virtual IList<PromotionResult> PromotionResults { get; set; }
    }

    /// <summary>
    /// One offer inside a header, with room for nine tiers held as four numbered series: QuantityN
    /// with UnitN, and PriceOrDiscountN with PriceUnitN, for N from 1 to 9, where the digit lines
    /// up across the series. A single Quantity, Price and PriceUnitCode sit beside the tiers as
    /// separate values.
    /// </summary>
    public class PromotionLine : NORDEMEX.Common.Domain.Entity
    {
        public PromotionLine() 
        { 
            UserOrderBasketLineDetails = new List<UserOrderBasketLine>(); 
            PromotionResults = new List<PromotionResult>(); 
            UserOrderHistoryLineDetails = new List<UserOrderHistoryLineDetail>();
        }

        /// <summary>
        /// Both keys are plain Int32, so every line must belong to a header and name an offer type;
        /// a new line holds 0 in each until they are set.
        /// </summary>
        public Int32 PromotionHeaderId { get; set; }
        public Int32 PromotionOfferTypeId { get; set; }
        /// <summary>
        /// Unset tiers hold 0, the decimal default, so this value alone cannot tell a zero quantity
        /// from an empty tier; for example, a line using three tiers still reads 0 in Quantity4 to
        /// Quantity9.
        /// </summary>
        public Decimal Quantity1 { get; set; }
        public Decimal Quantity2 { get; set; }
        public Decimal Quantity3 { get; set; }
        public Decimal Quantity4 { get; set; }
        public Decimal Quantity5 { get; set; }
        public Decimal Quantity6 { get; set; }
        public Decimal Quantity7 { get; set; }
        public Decimal Quantity8 { get; set; }
        public Decimal Quantity9 { get; set; }
        public String Unit1 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit2 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit3 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit4 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit5 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit6 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit7 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit8 { get; set; }                           // Same as UnitOfMeasurement.Code
        public String Unit9 { get; set; }                           // Same as UnitOfMeasurement.Code
        /// <summary>
        /// The class stores no flag saying whether slot N holds a price or a discount, so the
        /// reader must take that from elsewhere.
        /// </summary>
        public Decimal PriceOrDiscount1 { get; set; }
        public Decimal PriceOrDiscount2 { get; set; }
        public Decimal PriceOrDiscount3 { get; set; }
        public Decimal PriceOrDiscount4 { get; set; }
        public Decimal PriceOrDiscount5 { get; set; }
        public Decimal PriceOrDiscount6 { get; set; }
        public Decimal PriceOrDiscount7 { get; set; }
        public Decimal PriceOrDiscount8 { get; set; }
        public Decimal PriceOrDiscount9 { get; set; }
        public String PriceUnit1 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit2 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit3 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit4 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit5 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit6 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit7 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit8 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public String PriceUnit9 { get; set; }                      // Same as UnitOfMeasurement.Code)
        public Int32? ProductBOId { get; set; }
        public Decimal Quantity { get; set; }
        public Int32? PromotionPriceOfferTypeId { get; set; }
        public Decimal Price { get; set; }
        public String PriceUnitCode { get; set; }                   // Same as UnitOfMeasurement.Code)
        public Boolean Multiples { get; set; }
        /// <summary>
        /// As in PromotionListLine, the limit and the amount taken are stored side by side, and
        /// nothing here compares them.
        /// </summary>
        public Decimal QuantityLimit { get; set; }
        public Decimal QuantityTaken { get; set; }
        /// <summary>
        /// Nullable keys for the three list slots, each matched by the PromotionListNSelection with
        /// the same digit and by the PromotionListN reference; a null key leaves that slot empty.
        /// </summary>
        public Int32? PromotionList1Id { get; set; }
        public Int32? PromotionList2Id { get; set; }
        public Int32? PromotionList3Id { get; set; }
        public Int32? PromotionList1Selection { get; set; }
        public Int32? PromotionList2Selection { get; set; }
        public Int32? PromotionList3Selection { get; set; }
        public String BackOfficeReference { get; set; }
        public DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// MaximumOrderQty is an Int32? while the quantities are Decimal, so it can be left null
        /// instead of defaulting to 0.
        /// </summary>
        public Int32? MaximumOrderQty { get; set; }
        public Int32? UnitOfMeasurementId { get; set; }
        public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }
        public virtual PromotionHeader PromotionHeader { get; set; }
        public virtual PromotionOfferType PromotionOfferType { get; set; }
        public virtual ProductBackOfficeLink ProductBO { get; set; }
        public virtual PromotionPriceOfferType PromotionPriceOfferType { get; set; }
        public virtual PromotionList PromotionList1 { get; set; }
        public virtual PromotionList PromotionList2 { get; set; }
        public virtual PromotionList PromotionList3 { get; set; }
        public virtual ProductDetail ProductDetail { get; set; }
        public virtual IList<PromotionResult> PromotionResults { get; set; }
        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails { get; set; }
        public virtual IList<UserOrderBasketLine> UserOrderBasketLineDetails { get; set; }
    }


    /// <summary>
    /// One rule within a Promotion, linked by the required PromotionId and typed by the required
    /// PromotionTypeId. The targeting keys ProductBOId, PromotionGroupId, CustomerId,
    /// CustomerTypeId and the three list ids are all nullable, so a header can use any mix of them,
    /// with CustomerTypeFlag as a string alongside.
    /// </summary>
    public class PromotionHeader : NORDEMEX.Common.Domain.Entity
    {
        public PromotionHeader()
        {
            PromotionLines = new List<PromotionLine>();
            PromotionResults = new List<PromotionResult>();
            PromotionVouchers = new List<PromotionVoucher>();
            ProductCustomerPromotions = new List<ProductCustomerPromotion>();
            LanguageDescriptions = new List<LanguageDescription>();
        }

        public virtual int PromotionId { get; set; }
        public virtual string Description { get; set; }
        public virtual int PromotionTypeId { get; set; }
        public virtual Nullable<int> ProductBOId { get; set; }
        public virtual Nullable<int> PromotionGroupId { get; set; }
        public virtual Nullable<int> PromotionList1Id { get; set; }
        public virtual Nullable<int> PromotionList2Id { get; set; }
        public virtual Nullable<int> PromotionList3Id { get; set; }
        /// <summary>
        /// QualifyingValue and NumberOfMatches1 to 3 are nullable; each NumberOfMatchesN shares its
        /// digit with a PromotionListNId above.
        /// </summary>
        public virtual Nullable<decimal> QualifyingValue { get; set; }
        public virtual Nullable<int> NumberOfMatches1 { get; set; }
        public virtual Nullable<int> NumberOfMatches2 { get; set; }
        public virtual Nullable<int> NumberOfMatches3 { get; set; }
        public virtual string CustomerTypeFlag { get; set; }
        public virtual Nullable<int> CustomerId { get; set; }
        public virtual Nullable<int> CustomerTypeId { get; set; }
        public virtual bool OverrideSpecialPrices { get; set; }
        public virtual Nullable<int> MediaId { get; set; }
        public virtual string CSSRibbonText { get; set; }
        public virtual bool WebOnly { get; set; }
        public virtual string BackOfficeReference { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// These four settings are strings rather than booleans, unlike OverrideSpecialPrices and
        /// WebOnly, so callers compare them by text.
        /// </summary>
        public virtual string OrderLevelOnly { get; set; }
        public virtual string FreeShippingPromotion { get; set; }
        public virtual string VoucherPromotion { get; set; }
        public virtual string CalculateQtysOrderOrLineLevel { get; set; }
        /// <summary>
        /// Each display switch is bool?, so it can be true, false or left unset.
        /// </summary>
        public virtual bool? DisplayDescriptionOnDetailPage { get; set; }
        public virtual bool? DisplayBannerImageOnListingPage { get; set; }
        public virtual bool? DisplayBannerOnViewBasketPage { get; set; }
        public virtual Promotion Promotion { get; set; }
        public virtual PromotionType PromotionType { get; set; }
        public virtual ProductBackOfficeLink ProductBO { get; set; }
        public virtual PromotionGroup PromotionGroup { get; set; }
        public virtual PromotionList PromotionList1 { get; set; }
        public virtual PromotionList PromotionList2 { get; set; }
        public virtual PromotionList PromotionList3 { get; set; }
        /// <summary>
        /// The reference matching CustomerId is named Account.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual CustomerType CustomerType { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }
        public virtual ProductDetail ProductDetail { get; set; }
        public virtual IList<PromotionLine> PromotionLines { get; set; }
        public virtual IList<PromotionResult> PromotionResults { get; set; }
        public virtual IList<PromotionVoucher> PromotionVouchers { get; set; }
        public virtual IList<ProductCustomerPromotion> ProductCustomerPromotions { get; set; }
        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }
    }


    /// <summary>
    /// One list can fill any of the three numbered slots on headers, lines and results, so it keeps
    /// one collection per slot, numbered to match PromotionList1, PromotionList2 and PromotionList3
    /// on the other side.
    /// </summary>
    public class PromotionList : NORDEMEX.Common.Domain.Entity
    {
        public PromotionList()
        {
            PromotionHeader1s = new List<PromotionHeader>();
            PromotionHeader2s = new List<PromotionHeader>();
            PromotionHeader3s = new List<PromotionHeader>();
            PromotionLine1s = new List<PromotionLine>();
            PromotionLine2s = new List<PromotionLine>();
            PromotionLine3s = new List<PromotionLine>();
            PromotionListHeaders = new List<PromotionListHeader>();
            PromotionResult1s = new List<PromotionResult>();
            PromotionResult2s = new List<PromotionResult>();
            PromotionResult3s = new List<PromotionResult>();
            LanguageDescriptions = new List<LanguageDescription>();
        }

        public virtual string Code { get; set; }
        public virtual string Description { get; set; }
        public virtual string Type { get; set; }
        public virtual System.DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Nullable bool, so it can be true, false or left unset.
        /// </summary>
        public virtual Nullable<bool> AnyCombinationAllowed { get; set; }
        public virtual IList<PromotionHeader> PromotionHeader1s { get; set; }
        public virtual IList<PromotionHeader> PromotionHeader2s { get; set; }
        public virtual IList<PromotionHeader> PromotionHeader3s { get; set; }
        public virtual IList<PromotionLine> PromotionLine1s { get; set; }
        public virtual IList<PromotionLine> PromotionLine2s { get; set; }
        public virtual IList<PromotionLine> PromotionLine3s { get; set; }
        public virtual IList<PromotionListHeader> PromotionListHeaders { get; set; }
        public virtual IList<PromotionResult> PromotionResult1s { get; set; }
        public virtual IList<PromotionResult> PromotionResult2s { get; set; }
        public virtual IList<PromotionResult> PromotionResult3s { get; set; }
        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }
    }
}
