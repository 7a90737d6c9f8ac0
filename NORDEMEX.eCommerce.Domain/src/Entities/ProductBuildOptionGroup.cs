/*
 * Groups the options of one build. BuildId names the owning ProductBuild, SortOrder places the
 * group among its siblings, and ProductBuildOptions holds its options, which the constructor
 * starts empty.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductBuildOptionGroup : Entity
    {
        public ProductBuildOptionGroup()
        {
            ProductBuildOptions = new List<ProductBuildOption>();
        }

        #region public properties

        public virtual string OptionGroupName { get; set; }
        public virtual int SortOrder { get; set; }
        /// <summary>
        /// LookupType is a free string; nothing here limits its values.
        /// </summary>
        public virtual string LookupType { get; set; }
        public virtual int BuildId { get; set; }
        public virtual int? BOIdentity { get; set; }
        
        /// <summary>
        /// Required is a non-nullable bool and, unlike its neighbours, not virtual; it defaults to
        /// false, so a group is optional unless set.
        /// </summary>
        public bool Required { get; set; }
        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }


        #endregion public properties

        #region parent properties
        /// <summary>
        /// The parent productBuild
        /// </summary>
        public virtual ProductBuild ProductBuild { get; set; }
        #endregion parent properties

        #region collection properties

        public virtual IList<ProductBuildOption> ProductBuildOptions { get; set; }

        #endregion collection properties
    }
}
