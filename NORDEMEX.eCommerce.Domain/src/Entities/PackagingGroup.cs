using System.Collections.Generic;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// PackagingGroup entity
    /// </summary>
    public class PackagingGroup : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        /// <summary>
        /// Initializes the Class
        /// </summary>
        public PackagingGroup()
        {
            // Starts empty, so product details can be added without a null check.
            ProductDetails = new List<ProductDetail>();
        }

        #endregion

        #region public properties
        public virtual string PackagingDesc { get; set; }
        /// <summary>
        /// NoOfItems is a plain int, so nothing here rejects zero or a negative count. Code that
        /// divides by it must guard against zero.
        /// </summary>
        public virtual int NoOfItems { get; set; }

        #endregion

        #region collection properties
        /// <summary>
        /// Collection of all the Product Details
        /// </summary>
        public virtual IList<ProductDetail> ProductDetails { get; set; }
        
        #endregion
    }
}
