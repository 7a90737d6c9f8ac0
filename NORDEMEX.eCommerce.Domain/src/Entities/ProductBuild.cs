/*
 * Defines a configurable product build made of three parts: option groups
 * (ProductBuildOptionGroup), the ProductDetail records it applies to, and ProductBuildOptionRules
 * that show or hide options depending on what is selected. The constructor starts all three lists
 * empty so they can be added to directly.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductBuild : Entity
    {
        public ProductBuild()
        {
            ProductBuildOptionGroups = new List<ProductBuildOptionGroup>();
            ProductDetails = new List<ProductDetail>();
            ProductBuildOptionRules = new List<ProductBuildOptionRules>();
        }

        #region public properties

        public virtual string BuildName { get; set; }
        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// BOIdentity is nullable, so a build need not carry this value.
        /// </summary>
        public virtual int? BOIdentity { get; set; }

        #endregion public properties

        #region collection properties

        /// <summary>
        /// Collection of ProductDetail
        /// </summary>
        public virtual IList<ProductDetail> ProductDetails { get; set; }

        public virtual IList<ProductBuildOptionGroup> ProductBuildOptionGroups { get; set; }

        public virtual IList<ProductBuildOptionRules> ProductBuildOptionRules { get; set; }

        #endregion collection properties
    }
}
