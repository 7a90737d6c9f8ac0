/*
 * Picks the primary URL lookup for an entity kind from a list of lookups, and formats product text
 * for search results. GetPrimarySlug relies on GetPrimaryUrlLookup, which prefers an active lookup
 * whose related entity has a product link flagged Y and otherwise takes the first active lookup of
 * that kind. DisplayProductContent works on its own, joining product code, name and GTIN as the
 * chosen column setting asks.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using System.Collections.Generic;
using System.Linq;

namespace NORDEMEX.eCommerce.Domain.Extensions
{
    public static class UrlLookupExtension
    {
        public static string GetPrimarySlug(this IList<UrlLookup> urlLookups, UrlLookupEntityName urlLookupEntityName) 
        {
            var urlLookup = string.Empty;


            var urlLookupSlug = urlLookups.GetPrimaryUrlLookup(urlLookupEntityName);
            // No match gives an empty string rather than null.
            if(urlLookupSlug != null)
            {
                urlLookup = urlLookupSlug.Slug;
            }

            return urlLookup;
        }

        public static UrlLookup GetPrimaryUrlLookup(this IList<UrlLookup> urlLookups, UrlLookupEntityName urlLookupEntityName)
        {
            UrlLookup urlLookupResult = null;
            // An empty list returns null, while a null list throws ArgumentNullException from Any.
            if (urlLookups.Any())
            {
                switch(urlLookupEntityName)
                {
                    case UrlLookupEntityName.typeofgood:
                        // EntityName must equal the enum member's name exactly, since == is
                        // case-sensitive. Only active rows of this kind reach the TypeofGood
                        // check, and each such row needs a non-null TypeofGood or a
                        // NullReferenceException is thrown.
                        urlLookupResult = urlLookups.Where(s => s.EntityName == urlLookupEntityName.ToString() && s.IsActive && s.TypeofGood.ProductLinks.Any(p => p.ProductLinkPrimaryRecordFlag == "Y")).FirstOrDefault();
                        break;
                    case UrlLookupEntityName.group:
                        urlLookupResult = urlLookups.Where(s => s.EntityName == urlLookupEntityName.ToString() && s.IsActive && s.Group.ProductLinks.Any(p => p.ProductLinkPrimaryRecordFlag == "Y")).FirstOrDefault();
                        break;
                    case UrlLookupEntityName.subgroup:
                        urlLookupResult = urlLookups.Where(s => s.EntityName == urlLookupEntityName.ToString() && s.IsActive && s.SubGroup.ProductLinks.Any(p => p.ProductLinkPrimaryRecordFlag == "Y")).FirstOrDefault();
                        break;
                    case UrlLookupEntityName.product:
                        urlLookupResult = urlLookups.Where(s => s.EntityName == urlLookupEntityName.ToString() && s.IsActive && s.ProductDetail.ProductLinks.Any(p => p.ProductLinkPrimaryRecordFlag == "Y")).FirstOrDefault();
                        break;
                    case UrlLookupEntityName.brand:
                        // Brand lookups have no product link test, so the first active one wins.
                        urlLookupResult = urlLookups.Where(s => s.EntityName == urlLookupEntityName.ToString() && s.IsActive).FirstOrDefault();
                        break;
                }

                // Any enum value without a case here, and any kind with no flagged link, falls
                // back to the first active lookup of that name, so null comes back only when there
                // is none.
                if (urlLookupResult == null)
                {
                    urlLookupResult = urlLookups.Where(s => s.EntityName == urlLookupEntityName.ToString() && s.IsActive).FirstOrDefault();
                }
            }


            return urlLookupResult;
        }


        /// <summary>
        /// Only the two joined forms are cut to length, and only when length is above 0; a single
        /// column is returned whole. For example, code A1, name Bolt, GTIN 123 with AllThree and
        /// length 8 gives A1 - Bolt - 123, which is 15 characters and becomes A1 - Bol. Any other
        /// column value returns an empty string.
        /// </summary>
        public static string DisplayProductContent(string productDetailCode, string productDetailName, string gtinNumber, SearchJsonProductColumn searchJsonProductColumn, int length = 0)
        {
            var productName = string.Empty;
            switch (searchJsonProductColumn)
            {
                case SearchJsonProductColumn.AllThree:
                    productName = productDetailCode + " - " + productDetailName + " - " + gtinNumber;
                    if(length > 0 && productName.Length > length)
                    {
                        productName = productName.Substring(0, length);
                    }

                    break;
                case SearchJsonProductColumn.ProductDetailCode:
                    productName = productDetailCode;
                    break;
                case SearchJsonProductColumn.ProductDetailName:
                    productName = productDetailName;
                    break;
                case SearchJsonProductColumn.ProductDetailCodeAndProductDetailName:
                    productName = productDetailCode + " - " + productDetailName;
                    if (length > 0 && productName.Length > length)
                    {
                        productName = productName.Substring(0, length);
                    }

                    break;
                case SearchJsonProductColumn.GtinNumber:
                    productName = gtinNumber;
                    break;
            }

            return productName;
        }


    }
}
