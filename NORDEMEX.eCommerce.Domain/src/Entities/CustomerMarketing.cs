/*
 * Holds entity classes that classify promotions and group customers, plus one flat record of
 * worked-out sale-price and promotion values. Every class derives from
 * NORDEMEX.Common.Domain.Entity and exposes its data as virtual auto-properties, so a subclass or
 * runtime proxy can override each accessor. Relations come in pairs: the child holds an integer
 * key such as PromotionGroupId beside a reference such as PromotionGroup, and the parent holds an
 * IList of children. Constructors create each child list empty, so a freshly built object can be
 * added to without a null check.
 */
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{

    /// <summary>
    /// Carries one set of pricing results and holds only values, with no references and no
    /// collections. SpecialPriceFound, PromotionPriceFound and HasPricePromotion are strings rather
    /// than booleans, so callers compare their text instead of testing true or false. Prices come
    /// in ExVat and IncVat pairs next to VatPercentage and VatAmount, and nothing in the class
    /// keeps a pair consistent with the rate, so whatever fills the record must set each value
    /// itself.
    /// </summary>
    public class GetSalePriceAndPromotions : NORDEMEX.Common.Domain.Entity
    {
        public virtual string SpecialPriceFound { get; set; }
        public virtual string PriceType { get; set; }
        public virtual decimal AddValue { get; set; }
        public virtual decimal NewPrice { get; set; }
        public virtual decimal DefaultWebPrice { get; set; }
        public virtual string PromotionPriceFound { get; set; }
        public virtual decimal PromoPrice { get; set; }
        public virtual decimal PromoDiscount { get; set; }
        public virtual string PricePromotionOfferType { get; set; }
        public virtual decimal BasePrice { get; set; }
        /// <summary>
        /// These three ids are plain int, so a record with no promotion holds 0 here rather than
        /// null.
        /// </summary>
        public virtual int PricePromotionId { get; set; }
        public virtual int PricePromotionHeaderId { get; set; }
        public virtual int PricePromotionLineId { get; set; }
        public virtual decimal InitialPriceExVat { get; set; }
        public virtual decimal InitialPriceIncVat { get; set; }
        public virtual decimal PriceListPriceExVat { get; set; }
        public virtual decimal PriceListPriceIncVat { get; set; }
        public virtual decimal SalesPriceExVat { get; set; }
        public virtual decimal SalesPriceIncVat { get; set; }
        public virtual decimal DiscountPercentage { get; set; }
        public virtual decimal DiscountAmount { get; set; }
        public virtual decimal VatPercentage { get; set; }
        public virtual decimal VatAmount { get; set; }
        public virtual decimal RRPIncVat { get; set; }
        public virtual string HasPricePromotion { get; set; }
        public virtual decimal PORPercentage { get; set; }
        public virtual string ProductGroup { get; set; }

        public GetSalePriceAndPromotions() { }
    }

    /// <summary>
    /// Lookup row used from two sides: PromotionLine and PromotionListLine each hold a nullable
    /// PromotionPriceOfferTypeId and a PromotionPriceOfferType reference, matching the two lists
    /// kept here.
    /// </summary>
    public class PromotionPriceOfferType : NORDEMEX.Common.Domain.Entity
    {
        public PromotionPriceOfferType()
        { 
            PromotionLines = new List<PromotionLine>();
            PromotionListLines = new List<PromotionListLine>();
        }

        public virtual String Code { get; set; }
        public virtual String Description { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual IList<PromotionLine> PromotionLines { get; set; }
        public virtual IList<PromotionListLine> PromotionListLines { get; set; }
    }

    /// <summary>
    /// Only promotion lines refer to this type, through the non-nullable
    /// PromotionLine.PromotionOfferTypeId, so every line names one.
    /// </summary>
    public class PromotionOfferType : NORDEMEX.Common.Domain.Entity
    {
        public PromotionOfferType()
        {
            PromotionLines = new List<PromotionLine>();
        }

        public virtual String Code { get; set; }
        public virtual String Description { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual IList<PromotionLine> PromotionLines { get; set; }
    }

    /// <summary>
    /// PromotionHeader.PromotionTypeId is a plain int, so every header names one of these types.
    /// </summary>
    public class PromotionType : NORDEMEX.Common.Domain.Entity
    {
        public PromotionType()
        {
            PromotionHeaders = new List<PromotionHeader>();
        }

        public virtual String Code { get; set; }
        public virtual String Description { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
    }

    /// <summary>
    /// One numbered entry in a promotion list table. ProductOrPromotionCategory sits beside two
    /// nullable keys, PromotionGroupId and ProductBOId, so an entry can point at a group or at a
    /// single product. QuantityLimit and QuantityTaken are stored side by side, and the class does
    /// not compare them or hold QuantityTaken below the limit.
    /// </summary>
    public class PromotionListLine : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32 PromotionListHeaderId { get; set; }
        public virtual Int32 LineNumber { get; set; }
        public virtual String ProductOrPromotionCategory { get; set; }
        public virtual Int32? PromotionGroupId { get; set; }
        public virtual Int32? ProductBOId { get; set; }
        public virtual Int32? PromotionPriceOfferTypeId { get; set; }
        public virtual Decimal QuantityValue { get; set; }
        public virtual Decimal QuantityLimit { get; set; }
        public virtual Decimal QuantityTaken { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual PromotionListHeader PromotionListHeader { get; set; }
        /// <summary>
        /// Reference matching PromotionGroupId; any lookup or mapping must use the name
        /// PromomotionGroup exactly as written.
        /// </summary>
        public virtual PromotionGroup PromomotionGroup { get; set; }
        public virtual ProductBackOfficeLink ProductBO { get; set; }
        public virtual PromotionPriceOfferType PromotionPriceOfferType { get; set; }

        public PromotionListLine() { }
    }


    /// <summary>
    /// PromotionList keeps a PromotionListHeaders collection, so one list can own several headers,
    /// each with its own TableNumber and its own PromotionListLines.
    /// </summary>
    public class PromotionListHeader : NORDEMEX.Common.Domain.Entity
    {
        public PromotionListHeader() 
        { 
            PromotionListLines = new List<PromotionListLine>(); 
        }

        public virtual int PromotionListId { get; set; }
        public virtual int TableNumber { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual PromotionList PromotionList { get; set; }
        public virtual IList<PromotionListLine> PromotionListLines { get; set; }
    }


    /// <summary>
    /// Join row pairing one PromotionGroup with one product; both keys are non-nullable, and
    /// PromotionGroup lists these rows in PromotionGroupLinks.
    /// </summary>
    public class PromotionGroupLink : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32 PromotionGroupId { get; set; }
        public virtual Int32 ProductBOId { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual PromotionGroup PromotionGroup { get; set; }
        public virtual ProductBackOfficeLink ProductBO { get; set; }

        public PromotionGroupLink() { }
    }

    /// <summary>
    /// Join row placing an account in a CustomerType; it stores CustomerId, but the matching
    /// reference is named Account, and CustomerType lists these rows in CustomerTypeLinks.
    /// </summary>
    public class CustomerTypeLink : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32 CustomerTypeId { get; set; }
        public virtual Int32 CustomerId { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual CustomerType CustomerType { get; set; }
        public virtual Account Account { get; set; }

        public CustomerTypeLink() { }
    }

    /// <summary>
    /// Reached from three places: product links, promotion headers through the nullable
    /// PromotionHeader.PromotionGroupId, and promotion list lines; the constructor creates all
    /// three lists empty.
    /// </summary>
    public class PromotionGroup : NORDEMEX.Common.Domain.Entity
    {
        public PromotionGroup()
        {
            PromotionGroupLinks = new List<PromotionGroupLink>();
            PromotionHeaders = new List<PromotionHeader>();
            PromotionListLines = new List<PromotionListLine>();
        }

        public virtual String Code { get; set; }
        public virtual String Description { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual IList<PromotionGroupLink> PromotionGroupLinks { get; set; }
        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }        
        public virtual IList<PromotionListLine> PromotionListLines { get; set; }
    }

    /// <summary>
    /// Besides its account links, promotion headers and product visibility rows, it carries plain
    /// flags: a PromotionGroup boolean, four home-page panel booleans and a GroupType string.
    /// </summary>
    public class CustomerType : NORDEMEX.Common.Domain.Entity
    {
        public CustomerType() 
        { 
            CustomerTypeLinks = new List<CustomerTypeLink>(); 
            PromotionHeaders = new List<PromotionHeader>();
            ProductVisibilitys = new List<ProductVisibility>();
        }

        public virtual String Code { get; set; }
        public virtual String Description { get; set; }
        /// <summary>
        /// A Boolean flag, not a reference to the PromotionGroup entity, despite the shared name.
        /// </summary>
        public virtual Boolean PromotionGroup { get; set; }
        public virtual Boolean HomePageFeaturePanel1 { get; set; }
        public virtual Boolean HomePageFeaturePanel2 { get; set; }
        public virtual Boolean HomePageFeaturePanel3 { get; set; }
        public virtual Boolean HomePageFeaturePanel4 { get; set; }
        public virtual String GroupType { get; set; }
        public virtual System.DateTime DateTimeStamp { get; set; }
        public virtual IList<CustomerTypeLink> CustomerTypeLinks { get; set; }
        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
        public virtual IList<ProductVisibility> ProductVisibilitys { get; set; }
    }
}
