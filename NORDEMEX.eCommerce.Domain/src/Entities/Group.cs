/*
 * Describes a product group: its name, header and footer descriptions, buying scheme, optional
 * media and taxonomy ids and layout type. It also holds the collections linking it to filter
 * types, products, other groups, sort orders, URL lookups and language descriptions, and the
 * constructor gives all nine collections an empty list. GetPrimarySlug is its one behaviour and
 * hands the URL lookup list to an extension method.
 */
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Domain.Extensions;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class Group : Entity
    {
        public Group()
        {
            GroupFilterTypes = new List<GroupFilterType>();
            ProductLinks = new List<ProductLink>();
            // Two lists of the same GroupAssociation type are kept, named for the two ends of an
            // association, so code must choose the direction it means.
            FromGroupAssociations = new List<GroupAssociation>();
            ToGroupAssociations = new List<GroupAssociation>();
            GroupSortOrders = new List<GroupSortOrder>();
            UrlLookups = new List<UrlLookup>();
            LanguageDescriptions = new List<LanguageDescription>();
            SubGroupSortOrders = new List<SubGroupSortOrder>();
            BrandGroupSortOrders = new List<BrandGroupSortOrder>();
        }

        public virtual string GroupName { get; set; }
        public virtual string GroupDescription { get; set; }
        public virtual string GroupDescriptionFooter { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string GroupBuyingScheme { get; set; }
        public virtual int? GroupMediaId { get; set;}
        public virtual int? GroupDefaultFolderMediaId { get; set; }
        public virtual int? GoogleTaxonomyGroupId { get; set; }

        public virtual ProductLayoutType ProductLayoutType { get; set; }
        public virtual IList<GroupFilterType> GroupFilterTypes { get; set; }
        public virtual IList<ProductLink> ProductLinks { get; set; }
        public virtual IList<GroupAssociation> FromGroupAssociations { get; set; }
        public virtual IList<GroupAssociation> ToGroupAssociations { get; set; }
        public virtual IList<GroupSortOrder> GroupSortOrders { get; set; }
        public virtual IList<UrlLookup> UrlLookups { get; set; }
        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }
        public virtual IList<SubGroupSortOrder> SubGroupSortOrders { get; set; }
        public virtual IList<BrandGroupSortOrder> BrandGroupSortOrders { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }
        public virtual DictionaryLookup GoogleTaxonomyGroup { get; set; }

        /// <summary>
        /// Passes UrlLookupEntityName.group with the list to the shared extension, which TypeofGood
        /// also calls with its own kind. The result depends wholly on that extension and on the
        /// contents of UrlLookups.
        /// </summary>
        public string GetPrimarySlug()
        {
            return UrlLookups.GetPrimarySlug(UrlLookupEntityName.group);
        }
    }
}
