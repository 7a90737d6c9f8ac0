using System;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// The Promotion Result entity for SAP  to return the results(promotions) that will be passed to magento.
    /// </summary>
    public class PromotionResult : Entity
    {
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        public virtual string SessionId { get; set; }
        /// <summary>
        /// Gets or sets the type of the call.
        /// </summary>
        /// <value>
        /// The type of the call.
        /// </value>
        public virtual string CallType { get; set; }
        /// <summary>
        /// Gets or sets the type of the promotion offer.
        /// </summary>
        /// <value>
        /// The type of the promotion offer.
        /// </value>
        public virtual string PromotionOfferType { get; set; }
        /// <summary>
        /// Gets or sets the product bo id.
        /// </summary>
        /// <value>
        /// The product bo id.
        /// </value>
        public virtual int? ProductBOId { get; set; }
        /// <summary>
        /// Gets or sets the promotion offer quantity.
        /// </summary>
        /// <value>
        /// The promotion offer quantity.
        /// </value>
        public virtual decimal? PromotionOfferQuantity { get; set; }
        /// <summary>
        /// Gets or sets the promotion offer price.
        /// </summary>
        /// <value>
        /// The promotion offer price.
        /// </value>
        public virtual decimal? PromotionOfferPrice { get; set; }
        /// <summary>
        /// Gets or sets the promotion offer price unit.
        /// </summary>
        /// <value>
        /// The promotion offer price unit.
        /// </value>
        public virtual string PromotionOfferPriceUnit { get; set; }
        /// <summary>
        /// Gets or sets the promotion id.
        /// </summary>
        /// <value>
        /// The promotion id.
        /// </value>
        public virtual int PromotionId { get; set; }
        /// <summary>
        /// Gets or sets the promotion header id.
        /// </summary>
        /// <value>
        /// The promotion header id.
        /// </value>
        public virtual int PromotionHeaderId { get; set; }
        /// <summary>
        /// Gets or sets the promotion line id.
        /// </summary>
        /// <value>
        /// The promotion line id.
        /// </value>
        public virtual int PromotionLineId { get; set; }
        /// <summary>
        /// Gets or sets the promotion list1 id.
        /// </summary>
        /// <value>
        /// The promotion list1 id.
        /// </value>
        public virtual int? PromotionList1Id { get; set; }
        /// <summary>
        /// Gets or sets the promotion list1 selection.
        /// </summary>
        /// <value>
        /// The promotion list1 selection.
        /// </value>
        public virtual int? PromotionList1Selection { get; set; }
        /// <summary>
        /// Gets or sets the promotion list2 id.
        /// </summary>
        /// <value>
        /// The promotion list2 id.
        /// </value>
        public virtual int? PromotionList2Id { get; set; }
        /// <summary>
        /// Gets or sets the promotion list2 selection.
        /// </summary>
        /// <value>
        /// The promotion list2 selection.
        /// </value>
        public virtual int? PromotionList2Selection { get; set; }
        /// <summary>
        /// Gets or sets the promotion list3 id.
        /// </summary>
        /// <value>
        /// The promotion list3 id.
        /// </value>
        public virtual int? PromotionList3Id { get; set; }
        /// <summary>
        /// Gets or sets the promotion list3 selection.
        /// </summary>
        /// <value>
        /// The promotion list3 selection.
        /// </value>
        public virtual int? PromotionList3Selection { get; set; }
        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        /// <value>
        /// The date time stamp.
        /// </value>
        public virtual DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// FreeShipping and VoucherApplied are strings, not bool, so tests must compare text. These
        /// properties are not virtual, unlike the ones above.
        /// </summary>
        public String FreeShipping { get; set; }
        /// <summary>
        /// VoucherId is nullable, so a result need not come from a voucher.
        /// </summary>
        public int? VoucherId { get; set; }
        public String VoucherApplied { get; set; }
        /// <summary>
        /// Line discount as an amount and as a percentage, both stored. Neither is derived from the
        /// other or from GrossPrice here, so whatever fills the row must keep them consistent.
        /// </summary>
        public decimal DiscountAmnt { get; set; }
        public decimal DiscountPerc { get; set; }
        /// <summary>
        /// GrossPrice is a non-nullable decimal while PromotionOfferPrice above is decimal?, so on
        /// this field a missing price reads as 0.
        /// </summary>
        public decimal GrossPrice { get; set; }
        /// <summary>
        /// Order-level discount, kept separate from the line discount above and likewise stored
        /// both as an amount and as a percentage.
        /// </summary>
        public decimal OrderDiscountAmnt { get; set; }
        public decimal OrderDiscountPerc { get; set; }
        /// <summary>
        /// Non-nullable, unlike ProductBOId. Every result carries a unit of measurement id, which
        /// reads as 0 if never set.
        /// </summary>
        public int UnitOfMeasurementId { get; set; }
        /// <summary>
        /// Gets or sets the unit of measurement.
        /// </summary>
        /// <value>
        /// The unit of measurement.
        /// </value>
        public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }
        /// <summary>
        /// Gets or sets the product bo.
        /// </summary>
        /// <value>
        /// The product bo.
        /// </value>
        public virtual ProductBackOfficeLink ProductBO { get; set; }
        /// <summary>
        /// Gets or sets the promotion.
        /// </summary>
        /// <value>
        /// The promotion.
        /// </value>
        public virtual Promotion Promotion { get; set; }
        /// <summary>
        /// Gets or sets the promotion header.
        /// </summary>
        /// <value>
        /// The promotion header.
        /// </value>
        public virtual PromotionHeader PromotionHeader { get; set; }
        /// <summary>
        /// Gets or sets the promotion line.
        /// </summary>
        /// <value>
        /// The promotion line.
        /// </value>
        public virtual PromotionLine PromotionLine { get; set; }
        /// <summary>
        /// Gets or sets the promotion list1.
        /// </summary>
        /// <value>
        /// The promotion list1.
        /// </value>
        public virtual PromotionList PromotionList1 { get; set; }
        /// <summary>
        /// Gets or sets the promotion list2.
        /// </summary>
        /// <value>
        /// The promotion list2.
        /// </value>
        public virtual PromotionList PromotionList2 { get; set; }
        /// <summary>
        /// Gets or sets the promotion list3.
        /// </summary>
        /// <value>
        /// The promotion list3.
        /// </value>
        public virtual PromotionList PromotionList3 { get; set; }
    }
}
