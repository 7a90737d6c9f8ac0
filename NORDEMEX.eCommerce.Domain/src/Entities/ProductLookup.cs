/*
 * Records a make, model and optional year range that map to a lookup part number and optionally to
 * a ProductDetail, with a usage counter.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// ProductLookup entity
    /// </summary>
    public class ProductLookup : NORDEMEX.Common.Domain.Entity
    {
        #region constructors
        #endregion

        #region public properties
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        /// <summary>
        /// FromYear and ToYear are nullable, so either end of the range may be left empty.
        /// </summary>
        public virtual Nullable<int> FromYear { get; set; }
        public virtual Nullable<int> ToYear { get; set; }
        /// <summary>
        /// UsageCount starts at 0; nothing in this class increments it.
        /// </summary>
        public virtual int UsageCount { get; set; }

        public virtual string LookupPartNumber { get; set; }

        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        #endregion

        #region parent properties
        /// <summary>
        /// ProductDetailId is nullable, so a lookup can name a part number with no linked
        /// ProductDetail.
        /// </summary>
        public virtual Nullable<int> ProductDetailId { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        #endregion

        #region collection properties

        #endregion
    }
}
