using System;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    ///<summary>
    /// This entity holds the UrlLookup information.
    /// </summary> 
    public class UrlLookup : Entity
    {
        #region Properties

        /// <summary>
        /// Gets or sets the BrandId.
        /// </summary> 
        public virtual int? BrandId { get; set; }

        /// <summary>
        /// Gets or sets the GroupId.
        /// </summary> 
        public virtual int? GroupId { get; set; }

        /// <summary>
        /// Gets or sets the SubGroupId.
        /// </summary> 
        public virtual int? SubGroupId { get; set; }

        /// <summary>
        /// Gets or sets the ProductDetailId.
        /// </summary> 
        public virtual int? ProductDetailId { get; set; }

        /// <summary>
        /// Gets or sets the TypeOfGoodsId.
        /// </summary> 
        public virtual int? TypeofGoodsId { get; set; }

        /// <summary>
        /// Gets or sets the EntityId.
        /// </summary> 
        public virtual int EntityId { get; set; }

        /// <summary>
        /// Gets or sets the EntityName.
        /// </summary> 
        public virtual string EntityName { get; set; }      
        
        /// <summary>
        /// Gets or sets the slug.
        /// </summary> 
        public virtual string Slug { get; set; }

        /// <summary>
        /// Gets or sets the DateTimeStamp.
        /// </summary> 
        public virtual DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the IsActive.
        /// </summary> 
        public virtual bool IsActive { get; set; }

        #endregion

        #region Navigational Entity
        /// <summary>
        /// BlogNewsPost, TagMaster and MenuBuilder have no id property in this class, so their keys
        /// come from the mapping rather than from the nullable ids above.
        /// </summary>
        public virtual BlogNewsPost BlogNewsPost { get; set; }
        public virtual TagMaster TagMaster { get; set; }
        /// <summary>
        /// TypeofGood, Group, SubGroup, Brand and ProductDetail pair with the nullable ids above.
        /// EntityId is non-nullable, so it reads as 0 when unset.
        /// </summary>
        public virtual MenuBuilder MenuBuilder { get; set; }
        public virtual TypeofGood TypeofGood { get; set; }
        public virtual Group Group { get; set; }        
        public virtual SubGroup SubGroup { get; set; }
        public virtual Brand Brand { get; set; }
        public virtual ProductDetail ProductDetail { get; set; }
        #endregion
    }
}
