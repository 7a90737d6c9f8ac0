using System;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Product Customer Promotion (Customer Specific).
    /// </summary>
    public class ProductCustomerPromotion : Entity
    {
        /// <summary>
        /// Gets or sets the CustomerLook-Up Id (LOV with Entity Name CustomerLook-Up)
        /// </summary>
        public virtual int? CustomerLookupId { get; set; }

        /// <summary>
        /// Gets or sets the ProductDetail Id
        /// </summary>
        public virtual int? ProductDetailId { get; set; }

        /// <summary>
        /// Gets or sets the Offer Type (Fixed, Exclusive)
        /// </summary>    
        public virtual string OfferType { get; set; }

        /// <summary>
        /// Gets or sets the PromotionHeader Id
        /// </summary>
        public virtual int? PromotionHeaderId { get; set; }        

        /// <summary>
        /// Assocaited PromotionHeader
        /// </summary>
        public virtual PromotionHeader PromotionHeader { get; set; }

        /// <summary>
        /// Associated ProductDetail
        /// </summary>
        public virtual ProductDetail ProductDetail { get; set; }
        
    }

}
