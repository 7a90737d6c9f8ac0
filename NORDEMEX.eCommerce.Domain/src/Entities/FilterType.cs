/*
 * Describes a filter type with a description, an optional search method and sort order, and lists
 * both the groups that use it and the items it offers. Both lists start empty in the constructor.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class FilterType : Entity
    {
        public FilterType()
        {
            GroupFilterTypes = new List<GroupFilterType>();
            FilterItems = new List<FilterItem>();
        }

        public virtual string FilterTypeDesc { get; set; }
        public virtual int? FilterSearchMethod { get; set; }
        public virtual int? FilterTypeSortOrder { get; set; }
        /// <summary>
        /// Unlike most entities here, this timestamp is nullable.
        /// </summary>
        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual IList<GroupFilterType> GroupFilterTypes { get; set; }
        public virtual IList<FilterItem> FilterItems { get; set; }
    }
}
