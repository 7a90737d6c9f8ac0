/*
 * Links one ProductDetail to one AllService through ProductDetailId and ServiceId, with a creation
 * stamp; a product can be tied to several services through several rows.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// ProductService entity
    /// </summary>
    public class ProductService : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        #endregion

        #region public properties
        public virtual int ProductDetailId { get; set; }

        public virtual int ServiceId { get; set; }

        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        #endregion

        #region parent properties
        /// <summary>
        /// Service is the AllService navigation for ServiceId.
        /// </summary>
        public virtual AllService Service { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        #endregion

    }
}
