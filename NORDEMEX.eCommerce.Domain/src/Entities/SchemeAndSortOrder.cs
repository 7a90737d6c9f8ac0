/*
 * Holds two link entities whose keys and timestamp are all nullable: one ties an account to a
 * buying-scheme configuration entry, and the other places a Group in a sort order under a
 * TypeofGood.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{

    /// <summary>Product Buying Scheme</summary>
    public class UserBuyingScheme : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32? DictionaryARCustomerId { get; set; }
        public virtual Int32? DictionaryBuyingSchemeId { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }
        public virtual Account AccountARCustomer { get; set; }
        public virtual SystemConfiguration DictionaryBuyingScheme { get; set; }

        public UserBuyingScheme() { }
    }


    public class GroupSortOrder : NORDEMEX.Common.Domain.Entity
    {
        public virtual Nullable<int> TypeofGoodsId { get; set; }
        public virtual Nullable<int> GroupId { get; set; }
        /// <summary>
        /// SortOrderNumber is nullable, so a row may carry no position at all.
        /// </summary>
        public virtual Nullable<int> SortOrderNumber { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }
        public virtual TypeofGood TypeofGoods { get; set; }
        public virtual Group Group { get; set; }

        public GroupSortOrder() { }
    }
}
