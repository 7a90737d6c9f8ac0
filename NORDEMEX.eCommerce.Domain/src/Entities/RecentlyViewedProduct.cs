using System;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Recently viewed products by user
    /// </summary>    
    public class RecentlyViewedProduct : Entity
    {
        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        public virtual int UserId { get; set; }
        /// <summary>
        /// Gets or sets the product ID.
        /// </summary>
        public virtual int ProductDetailId { get; set; }
        /// <summary>
        /// Gets or sets the last viewed date time.
        /// </summary>
        public virtual DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        public virtual User User { get; set; }
        /// <summary>
        /// Gets or sets the product detail.
        /// </summary>
        public virtual ProductDetail ProductDetail { get; set; }
    }

}
