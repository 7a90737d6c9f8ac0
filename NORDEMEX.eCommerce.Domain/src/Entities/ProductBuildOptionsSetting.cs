using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Links one option to another, with OptionId going with ProductBuildOption and
    /// AssociatedOptionId with AssociatedProductBuildOption. Both ids are non-nullable ints, so
    /// every link names two options, and an unset id reads 0.
    /// </summary>
    public class ProductBuildOptionsSetting : Entity
    {
        #region public properties

        /// <summary>
        /// The Parent Option Id 
        /// </summary>
        public virtual int OptionId { get; set; }
        /// <summary>
        /// The Associated Option Id 
        /// </summary>
        public virtual int AssociatedOptionId { get; set; }

        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        #endregion public properties

        #region parent properties
        /// <summary>
        /// The parent Option
        /// </summary>
        public virtual ProductBuildOption ProductBuildOption { get; set; }
        /// <summary>
        /// The parent Associated Option
        /// </summary>
        public virtual ProductBuildOption AssociatedProductBuildOption { get; set; }
        #endregion parent properties
    }
}
