/*
 * Catalogue sub-group with a name, description, media ids, a Google taxonomy lookup, a product
 * layout type and child lists of product links, URL lookups, language descriptions and sort
 * orders. The constructor starts each list empty, so GetPrimarySlug can pass UrlLookups to the
 * extension method even on a new instance.
 */
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Domain.Extensions;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class SubGroup : Entity
    {
        #region Constructors

        public SubGroup()
        {
            ProductLinks = new List<ProductLink>();
            UrlLookups = new List<UrlLookup>();
            LanguageDescriptions = new List<LanguageDescription>();
            SubGroupSortOrders = new List<SubGroupSortOrder>();
        }

        #endregion

        #region Public Properties

        public virtual string SubGroupName { get; set; }

        public virtual string SubGroupDescription { get; set; }

        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual int? SubGroupMediaId { get; set; }

        public virtual int? SubGroupDefaultFolderMediaId { get; set; }

        /// <summary>
        /// Id behind the GoogleTaxonomySubGroup reference, a DictionaryLookup entry; it is
        /// nullable, so a sub-group may have none.
        /// </summary>
        public virtual int? GoogleTaxonomySubGroupId { get; set; }

        /// <summary>
        /// Not nullable, so a new sub-group holds the enum's default value until one is assigned.
        /// </summary>
        public virtual ProductLayoutType ProductLayoutType { get; set; }

        public virtual MediaLibrary MediaLibrary { get; set; }

        public virtual IList<ProductLink> ProductLinks { get; set; }

        public virtual IList<UrlLookup> UrlLookups { get; set; }

        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }

        public virtual IList<SubGroupSortOrder> SubGroupSortOrders { get; set; }

        public virtual DictionaryLookup GoogleTaxonomySubGroup { get; set; }

        #endregion

        #region Public Functions

        /// <summary>
        /// Hands UrlLookups to the extension method with the subgroup entity name, so only rows for
        /// that entity kind are considered.
        /// </summary>
        public string GetPrimarySlug()
        {
            return UrlLookups.GetPrimarySlug(UrlLookupEntityName.subgroup);
        }

        #endregion
    }
}
