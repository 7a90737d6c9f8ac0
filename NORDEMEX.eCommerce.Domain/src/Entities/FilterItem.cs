/*
 * Describes one value of a filter type, with a description, an optional sort order and an optional
 * numeric range, and lists the product links that use it. The constructor starts that list empty.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class FilterItem : Entity
    {
        public FilterItem()
        {
            ProductFilterItems = new List<ProductFilterItem>();
        }

        public virtual int FilterTypeId { get; set; }
        public virtual string FilterItemDesc { get; set; }
        public virtual int? FilterItemSortOrder { get; set; }
        public virtual decimal? FilterFromRange { get; set; }
        public virtual decimal? FilterToRange { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual FilterType FilterType { get; set; }
        public virtual IList<ProductFilterItem> ProductFilterItems { get; set; }
    }
}
