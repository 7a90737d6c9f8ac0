/*
 * Describes one sellable product variant: codes, names, string flags, dimensions with their units,
 * and references to its generic parent, colour, size, brand, unit of measurement and back-office
 * record, along with many child collections. The constructor fills every collection with an empty
 * list, so the helper methods can enumerate them on a new instance. The price helpers pick one row
 * from ProductPrices by a UnitType code and a currency ISO code, and the value helpers turn a
 * missing row or a missing value into zero. Slug and URL lookup are handed to extension methods on
 * UrlLookups. GetQuantityAndUOM formats the unit code with a quantity from the unit's group
 * details.
 */
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductDetail : Entity
    {
        /// <summary>
        /// The price, slug and unit helpers call LINQ and extension methods directly on these
        /// lists, so they must not be null; starting them empty here makes the helpers return null,
        /// zero or an empty string on a fresh object instead of throwing.
        /// </summary>
        public ProductDetail()
        {
            MainProductAssociations = new List<ProductAssociation>();
            ProductAssociations = new List<ProductAssociation>();
            UserOrderBasketLineDetails = new List<UserOrderBasketLine>();
            UserOrderHistoryLineDetails = new List<UserOrderHistoryLineDetail>();
            ProductMediaList = new List<ProductMedia>();
            ProductLinks = new List<ProductLink>();
            ProductPrices = new List<ProductPrice>();
            ProductFilterItems = new List<ProductFilterItem>();
            PromotionProductLists = new List<PromotionProductList>();
            UrlLookups = new List<UrlLookup>();
            PromotionHeaders = new List<PromotionHeader>();
            PromotionLines = new List<PromotionLine>();
            LanguageDescriptions = new List<LanguageDescription>();
            BlogComments = new List<BlogComment>();
            MyFavorites = new List<MyFavorite>();
            ProductVisibilitys = new List<ProductVisibility>();
            RecentlyViewedProducts = new List<RecentlyViewedProduct>();
            ProductCustomerPromotions = new List<ProductCustomerPromotion>();
            ProductLookups = new List<ProductLookup>();
            SEODetails = new List<SEODetails>();
            ProductServices = new List<ProductService>();
            CustomerPartNumbers = new List<CustomerPartNumber>();
        }
        public virtual IList<UrlLookup> UrlLookups { get; set; }
        public virtual IList<ProductVisibility> ProductVisibilitys { get; set; }
        public virtual int? ProductGenericId { get; set; }
        public virtual string ProductDetailCode { get; set; }
        public virtual string ProductDetailName { get; set; }
        public virtual string ProductDetailDescription { get; set; }
        public virtual string ProductDetailSKUCode { get; set; }
        /// <summary>
        /// These flags are strings, not bools, and nothing in this class checks their values.
        /// </summary>
        public virtual string ProductDetailStockAvailableFlag { get; set; }
        public virtual string ProductDetailHyperLink { get; set; }
        public virtual int? ProductDetailTaxCodeLookupId { get; set; }
        public virtual string ProductType { get; set; }
        public virtual string ProductDetailAvailableForSaleFlag { get; set; }
        public virtual string ProductDetailGenericDefaultFlag { get; set; }
        public virtual string ProductDetailActiveFlag { get; set; }
        public virtual string Discontinued { get; set; }
        public virtual string ProductDetailBOExistsFlag { get; set; }
        public virtual int? ColourId { get; set; }
        public virtual int? BuildId { get; set; }
        public virtual int? SizeId { get; set; }
        public virtual int? DefaultMediaId { get; set; }
        public virtual int? ConfigurationId { get; set; }
        public virtual int? SizeGroupingId { get; set; }
        public virtual int? BrandId { get; set; }
        public virtual int? DvpId { get; set; }
        /// <summary>
        /// DateTimeStamp and CreationDate are non-nullable, so they hold DateTime.MinValue until
        /// assigned, unlike the nullable stamps on most related entities.
        /// </summary>
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual DateTime CreationDate { get; set; }
        public virtual bool? IsOnPromotion { get; set; }
        /// <summary>
        /// ProductBOId is a plain int and is 0 until set; ProductBO further down is the matching
        /// reference.
        /// </summary>
        public virtual int ProductBOId { get; set; }
        public virtual int HoldSalesScore { get; set; }
        public virtual int CaseSize { get; set; }
        public virtual string WeightUnit { get; set; }
        public virtual decimal Weight { get; set; }
        public virtual decimal Height { get; set; }
        public virtual string HeightUnit { get; set; }
        public virtual string VolumeUnit { get; set; }
        public virtual decimal Volume { get; set; }
        public virtual string WidthUnit { get; set; }
        public virtual decimal Width { get; set; }
        public virtual decimal Length { get; set; }
        public virtual string LengthUnit { get; set; }
        public virtual string ProductDetailDescription2 { get; set; }
        public virtual string TextField1 { get; set; }
        public virtual string TextField2 { get; set; }
        public virtual string TextField3 { get; set; }
        public virtual string TextField4 { get; set; }
        public virtual string Style { get; set; }
        public virtual string GtinNumber { get; set; }
        public virtual string AltImage { get; set; }
        public virtual string YNField1 { get; set; }
        public virtual int? PackagingId { get; set; }
        /// <summary>
        /// UnitOfMeasurementGroupId and UnitOfMeasurementId drive GetQuantityAndUOM here and
        /// UserOrderBasketLine.WithQuantityUOM. A value of 0 or less is treated as having no unit:
        /// GetQuantityAndUOM returns an empty string, and WithQuantityUOM has nothing to fall back
        /// to.
        /// </summary>
        public virtual int UnitOfMeasurementGroupId { get; set; }
        public virtual int UnitOfMeasurementId { get; set; }
        public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }
        public virtual UnitOfMeasurementGroup UnitOfMeasurementGroup { get; set; }
        public virtual ProductGeneric ProductGeneric { get; set; }
        public virtual Colour Colour { get; set; }
        public virtual Size Size { get; set; }
        public virtual ConfigurationOption Configuration { get; set; }
        public virtual SizeGrouping SizeGrouping { get; set; }
        public virtual Brand Brand { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }
        public virtual PackagingGroup PackagingGroup { get; set; }
        public virtual IList<ProductAssociation> MainProductAssociations { get; set; }
        public virtual IList<ProductAssociation> ProductAssociations { get; set; }
        public virtual IList<UserOrderBasketLine> UserOrderBasketLineDetails { get; set; }
        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails { get; set; }
        public virtual IList<ProductMedia> ProductMediaList { get; set; }
        public virtual IList<ProductLink> ProductLinks { get; set; }
        public virtual IList<ProductPrice> ProductPrices { get; set; }
        public virtual IList<ProductFilterItem> ProductFilterItems { get; set; }
        public virtual IList<PromotionProductList> PromotionProductLists { get; set; }
        public virtual ProductBackOfficeLink ProductBO { get; set; }
        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
        public virtual IList<PromotionLine> PromotionLines { get; set; }
        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }
        public virtual IList<BlogComment> BlogComments { get; set; }
        public virtual IList<MyFavorite> MyFavorites { get; set; }
        public virtual IList<RecentlyViewedProduct> RecentlyViewedProducts { get; set; }
        public virtual IList<ProductCustomerPromotion> ProductCustomerPromotions { get; set; }
        public virtual IList<ProductLookup> ProductLookups { get; set; }
        public virtual ProductBuild ProductBuild { get; set; }
        public virtual IList<SEODetails> SEODetails { get; set; }
        public virtual IList<ProductService> ProductServices { get; set; }
        public virtual IList<CustomerPartNumber> CustomerPartNumbers { get; set; }
        /// <summary>
        /// Returns the first price row whose UnitType is "1" and whose currency ISO code equals the
        /// argument, or null when none matches. The comparison is ordinal and case-sensitive, so
        /// "gbp" finds no "GBP" row. Currency is dereferenced only for rows with that UnitType, but
        /// for those it must be loaded.
        /// </summary>
        public ProductPrice GetProductPrice(string isoCurrencyCode = "GBP")
        {
            return ProductPrices.FirstOrDefault(pp => pp.UnitType == "1" && pp.Currency.ISOCurrencyCode == isoCurrencyCode);
        }
        /// <summary>
        /// Both a missing row and a row with a null ProductPriceValue give 0. A zero result
        /// therefore cannot be told apart from a stored price of zero.
        /// </summary>
        public decimal GetProductPriceValue(string isoCurrencyCode = "GBP")
        {
            var productPrice = GetProductPrice(isoCurrencyCode);
            return productPrice?.ProductPriceValue ?? decimal.Zero;
        }
        /// <summary>
        /// Same lookup as GetProductPrice, but for rows whose UnitType is "2".
        /// </summary>
        public ProductPrice GetProductPriceCost(string isoCurrencyCode = "GBP")
        {
            return ProductPrices.FirstOrDefault(pp => pp.UnitType == "2" && pp.Currency.ISOCurrencyCode == isoCurrencyCode);
        }
        /// <summary>
        /// Like GetProductPriceValue: no "2" row, or a null value on it, gives 0.
        /// </summary>
        public decimal GetProductPriceValueCost(string isoCurrencyCode = "GBP")
        {
            var productPrice = GetProductPriceCost(isoCurrencyCode);
            return productPrice?.ProductPriceValue ?? decimal.Zero;
        }
        /// <summary>
        /// Same lookup for rows whose UnitType is "3"; if several rows match, the first in list
        /// order is used.
        /// </summary>
        public ProductPrice GetProductPriceRetail(string isoCurrencyCode = "GBP")
        {
            return ProductPrices.FirstOrDefault(pp => pp.UnitType == "3" && pp.Currency.ISOCurrencyCode == isoCurrencyCode);
        }
        /// <summary>
        /// Like GetProductPriceValue: no "3" row, or a null value on it, gives 0.
        /// </summary>
        public decimal GetProductPriceValueRetail(string isoCurrencyCode = "GBP")
        {
            var productPrice = GetProductPriceRetail(isoCurrencyCode);
            return productPrice?.ProductPriceValue ?? decimal.Zero;
        }
        /// <summary>
        /// The UrlLookups extension method chooses the slug, filtered by the product entity name.
        /// </summary>
        public string GetPrimarySlug()
        {
            return UrlLookups.GetPrimarySlug(Enums.UrlLookupEntityName.product);
        }
        /// <summary>
        /// Returns the whole UrlLookup row behind GetPrimarySlug, using the same product entity
        /// name filter.
        /// </summary>
        public UrlLookup GetPrimaryUrlLookup()
        {
            return UrlLookups.GetPrimaryUrlLookup(Enums.UrlLookupEntityName.product);
        }
        /// <summary>
        /// Builds text such as "BOX (12)" from the unit code and the matching detail row's Qty,
        /// formatted with at most two decimals in the current culture; Qty 12.50 shows as "12.5"
        /// and 12.00 as "12". The details are read from
        /// UnitOfMeasurement.UnitOfMeasurementGroupDetail, not from UnitOfMeasurementGroup.
        /// </summary>
        public string GetQuantityAndUOM()
        {
            string quantityUOM = "";
            // Returns an empty string unless the unit is loaded, it has detail rows and the
            // product's unit id is positive.
            if (UnitOfMeasurement != null && UnitOfMeasurement.UnitOfMeasurementGroupDetail.Any() && UnitOfMeasurementId > 0)
            {
                // Only the detail row for the product's own unit id within the product's own group is used.
                var unitOfMeasurementPreferred = UnitOfMeasurement.UnitOfMeasurementGroupDetail.FirstOrDefault(f => f.UnitOfMeasurementId == UnitOfMeasurementId && f.UnitOfMeasurementGroupId == UnitOfMeasurementGroupId);
                // When no detail row matches both ids, the result stays empty even though the unit
                // itself is loaded.
                if (unitOfMeasurementPreferred != null)
                    quantityUOM = string.Format("{0} ({1})", UnitOfMeasurement.Code, string.Format("{0:0.##}", unitOfMeasurementPreferred.Qty));
            }
            return quantityUOM;
        }
    }
}
