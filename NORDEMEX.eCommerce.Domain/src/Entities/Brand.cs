/*
 * Represents a brand with its texts, sort order, home-page setting, media and seller code, linked
 * to its products, URL lookups, language descriptions and group sort orders. The primary slug and
 * URL lookup are found by passing the UrlLookups list to extension methods with the brand entity
 * name.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Domain.Extensions;

    public class Brand : Entity
    {
        public Brand()
        {
            ProductDetails = new List<ProductDetail>();
            UrlLookups = new List<UrlLookup>();
            LanguageDescriptions = new List<LanguageDescription>();
            BrandGroupSortOrders = new List<BrandGroupSortOrder>();
        }

        public virtual String BrandName { get; set; }
        public virtual String BrandShortDescription { get; set; }
        public virtual String BrandDescription { get; set; }
        public virtual String BrandHyperLink { get; set; }
        public virtual Int32? BrandSortOrder { get; set; }
        public virtual String BrandDisplayOnHomePageFlag { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// These ids sit beside the MediaLibrary and MediaLibraryBrandFolder references; this class
        /// sets neither side from the other.
        /// </summary>
        public virtual int? BrandMediaId { get; set; }
        public virtual int? BrandDefaultFolderMediaID { get; set; }
        public virtual string SellerCode { get; set; }

        public virtual IList<ProductDetail> ProductDetails { get; set; }
        public virtual IList<UrlLookup> UrlLookups { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }
        public virtual MediaLibrary MediaLibraryBrandFolder { get; set; }
        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }
        public virtual IList<BrandGroupSortOrder> BrandGroupSortOrders { get; set; }

        /// <summary>
        /// Returns whatever the GetPrimarySlug extension yields for this brand's UrlLookups under
        /// UrlLookupEntityName.brand; on a new brand that list is the empty one set by the
        /// constructor.
        /// </summary>
        public string GetPrimarySlug()
        {
            return UrlLookups.GetPrimarySlug(UrlLookupEntityName.brand);
        }

        /// <summary>
        /// Same lookup as GetPrimarySlug, but returns the UrlLookup object from the matching
        /// extension instead of a string.
        /// </summary>
        public UrlLookup GetPrimaryUrlLookup()
        {
            return UrlLookups.GetPrimaryUrlLookup(UrlLookupEntityName.brand);
        }
    }
}
