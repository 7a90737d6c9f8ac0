/*
 * Represents one selectable option inside a build option group, with code, description, price,
 * sort order and optional media. Both lists hold ProductBuildOptionsSetting rows, each of which
 * links a parent option (OptionId) to an associated option (AssociatedOptionId), so one option can
 * sit on either side of such a link. The constructor starts both lists empty.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductBuildOption : Entity
    {
        public ProductBuildOption()
        {
            ProductBuildOptionsSettings = new List<ProductBuildOptionsSetting>();
            AssociatedProductBuildOptionsSettings = new List<ProductBuildOptionsSetting>();
        }

        #region public properties

        public virtual string Code { get; set; }
        public virtual string Description { get; set; }
        public virtual decimal Price { get; set; }
        /// <summary>
        /// OptionGroupId is the key of the owning group, which is reached through the
        /// ProductBuildOptionGroup navigation.
        /// </summary>
        public virtual int OptionGroupId { get; set; }
        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        public virtual int? MediaId { get; set; }
        /// <summary>
        /// SortOrder defaults to 0, so options left unset all share the same position.
        /// </summary>
        public virtual int SortOrder { get; set; }
        public virtual int? EntityId { get; set; }

        /// <summary>
        /// These three are nullable and, unlike their neighbours, not virtual; null must be handled
        /// apart from false or zero.
        /// </summary>
        public System.Nullable<bool> IsPriceIncluded { get; set; }

        public System.Nullable<bool> IsVisibleByDefault { get; set; }

        public System.Nullable<int> BOIdentity { get; set; }
        #endregion public properties

        #region parent properties
        /// <summary>
        /// The parent productBuildOptionGroup
        /// </summary>
        public virtual ProductBuildOptionGroup ProductBuildOptionGroup { get; set; }

        public virtual MediaLibrary MediaLibrary { get; set; }

        #endregion parent properties

        #region collection properties

        public virtual IList<ProductBuildOptionsSetting> ProductBuildOptionsSettings { get; set; }
        public virtual IList<ProductBuildOptionsSetting> AssociatedProductBuildOptionsSettings { get; set; }

        #endregion collection properties
    }
}
