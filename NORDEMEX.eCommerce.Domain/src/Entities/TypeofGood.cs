/*
 * Describes a type of goods with a name, description, optional media ids, active flag, sort order
 * and three colour strings. It holds collections of SEO details, group sort orders, product links,
 * newsletter categories and URL lookups, and the constructor starts all five empty. Two methods
 * hand the URL lookup list to shared extensions with the typeofgood entity kind.
 */
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Extensions;
using NORDEMEX.eCommerce.Domain.Enums;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class TypeofGood : Entity
    {
        public TypeofGood()
        {
            GroupSortOrders = new List<GroupSortOrder>();
            ProductLinks = new List<ProductLink>();
            UserNewsLetterCategorys = new List<UserNewsLetterCategorys>();
            SEODetails = new List<SEODetails>();
            UrlLookups = new List<UrlLookup>();
        }
        public virtual string TypeofGoodsName { get; set; }
        public virtual string TypeofGoodsDesc { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual int? TypeofGoodsMediaId { get; set; }
        public virtual int? TypeofGoodsDefaultFolderMediaId { get; set; }

        public virtual bool IsActive { get; set; }

        public virtual int TypesofGoodSortOrder { get; set; }

        /// <summary>
        /// Unlike the other properties, these three are not virtual, so a subclass cannot override
        /// them.
        /// </summary>
        public string Color1 { get; set; }
        public string Color2 { get; set; }
        public string Color3 { get; set; }

        public virtual IList<SEODetails> SEODetails { get; set; }
        public virtual IList<GroupSortOrder> GroupSortOrders { get; set; }
        public virtual IList<ProductLink> ProductLinks { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }
        public virtual IList<UserNewsLetterCategorys> UserNewsLetterCategorys { get; set; }
        public virtual IList<UrlLookup> UrlLookups { get; set; }

        public string GetPrimarySlug()
        {
            return UrlLookups.GetPrimarySlug(UrlLookupEntityName.typeofgood);
        }

        /// <summary>
        /// Uses the same entity kind as GetPrimarySlug, but returns the whole UrlLookup from the
        /// extension rather than a slug string.
        /// </summary>
        public UrlLookup GetPrimaryUrlLookup()
        {
            return UrlLookups.GetPrimaryUrlLookup(UrlLookupEntityName.typeofgood);
        }
    }
}
