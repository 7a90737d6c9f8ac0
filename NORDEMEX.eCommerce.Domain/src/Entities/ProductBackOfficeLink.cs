/*
 * Holds a product's back-office record: identifying code and short description, ids for group,
 * supplier, manager and ten analysis codes, base sales and cost prices, and a free-stock alert
 * level. It also carries collections of promotion records and of the product details that refer to
 * it. ProductDetail links back through its ProductBO reference and ProductBOId.
 */
using System;
using System.Collections.Generic;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductBackOfficeLink : Entity
    {
        #region Constructors

        /// <summary>
        /// Every collection starts as an empty list. A new instance can therefore be enumerated or
        /// added to without a null check, unless a setter later replaces a list with null.
        /// </summary>
        public ProductBackOfficeLink()
        {
            PromotionGroupLinks = new List<PromotionGroupLink>();
            PromotionHeaders = new List<PromotionHeader>();
            PromotionLines = new List<PromotionLine>();
            PromotionListLines = new List<PromotionListLine>();
            PromotionResults = new List<PromotionResult>();
            ProductDetails = new List<ProductDetail>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The scalar properties here are not virtual, unlike the collections below, so a derived
        /// type can override only the collections.
        /// </summary>
        public string ProductBOCode { get; set; }

        public string ProductBOShortDesc { get; set; }

        public int? ProductBOGroupId { get; set; }

        public int? ProductBOSupplierId { get; set; }

        public int? ProductBOManagerId { get; set; }

        public decimal? ProductBOBaseSalesPrice { get; set; }

        public decimal? ProductBOBaseCostPrice { get; set; }

        /// <summary>
        /// Ten numbered analysis code slots, 0 through 9, each an optional id with no lookup
        /// reference in this class.
        /// </summary>
        public int? ProductBOAnalysisCode0Id { get; set; }

        public int? ProductBOAnalysisCode1Id { get; set; }

        public int? ProductBOAnalysisCode2Id { get; set; }

        public int? ProductBOAnalysisCode3Id { get; set; }

        public int? ProductBOAnalysisCode4Id { get; set; }

        public int? ProductBOAnalysisCode5Id { get; set; }

        public int? ProductBOAnalysisCode6Id { get; set; }

        public int? ProductBOAnalysisCode7Id { get; set; }

        public int? ProductBOAnalysisCode8Id { get; set; }

        public int? ProductBOAnalysisCode9Id { get; set; }

        public decimal? ProductBOFreeStockAlertLevel { get; set; }

        public DateTime? DateTimeStamp { get; set; }

        public virtual IList<PromotionGroupLink> PromotionGroupLinks { get; set; }

        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }

        public virtual IList<PromotionLine> PromotionLines { get; set; }

        public virtual IList<PromotionListLine> PromotionListLines { get; set; }

        public virtual IList<PromotionResult> PromotionResults { get; set; }

        /// <summary>
        /// Inverse side of ProductDetail.ProductBO; several product details can point at the same
        /// back-office record.
        /// </summary>
        public virtual IList<ProductDetail> ProductDetails { get; set; }

        #endregion
    }
}
