using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// SizeGrouping entity
    /// </summary>
    public class SizeGrouping : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        /// <summary>
        /// Initializes the Class
        /// </summary>
        public SizeGrouping()
        {
            // Starts empty rather than null. The public setter still lets a caller replace the
            // list.
            ProductDetails = new List<ProductDetail>();
        }

        #endregion

        #region public properties


        /// <summary>
        /// Free-text description of the size group, with no uniqueness enforced here.
        /// </summary>
        public virtual string SizeGroupingDesc { get; set; }

        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        #endregion

        #region collection properties

        /// <summary>
        /// Collection of all the Product Details
        /// </summary>
        public virtual IList<ProductDetail> ProductDetails { get; set; }
        #endregion
    }
}
