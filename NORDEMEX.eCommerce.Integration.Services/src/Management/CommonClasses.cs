/*
 * Holds the plain data carriers for product, price, customer, address, despatch, slug, search and
 * merchant-feed data, nested in one outer class so callers reach them as CommonClasses.X. Nearly
 * every member is an auto-implemented property with no validation, so prices, quantities, flags
 * and dates often arrive as strings and stay unchecked until some consumer parses them. The only
 * behaviour is in ProductBuildOrderLine, whose static helper shortens configured part numbers to
 * at most 50 characters, and in two constructors that seed defaults. The types share no state, and
 * instances do not depend on one another.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using NORDEMEX.eCommerce.Domain.Entities;
    using System;
    using System.Collections.Generic;



    #region Supporting Classes
    /// <summary>
    /// Has no members of its own and serves only as an enclosing scope, so an instance of
    /// CommonClasses carries nothing and every nested type is reached through this name.
    /// </summary>
    public class CommonClasses
    {
        /// <summary>
        /// One filter as a free-form Type and Value pair of strings, neither checked against any
        /// list here, so null or empty text is accepted like any other. ManagementProductDetail
        /// keeps a list of these beside its twelve numbered FilterTypeN/FilterValueN pairs, and
        /// nothing here keeps the two forms in step.
        /// </summary>
        public class FilterItems
        {
            public virtual string Type { get; set; }
            public virtual string Value { get; set; }
        }
        /// <summary>
        /// One selected option on a configured order line, identified only by its code;
        /// ProductBuildOrderLine.Options holds these in the order they are added.
        /// </summary>
        public class ProductBuildOptionsOrderLine
        {
            public string ProductBOCode { get; set; }

        }
        /// <summary>
        /// Pairs a price list number with a price; both are value types, so an unset instance reads
        /// as list 0 with price 0 rather than as missing.
        /// </summary>
        public class ProductBuildPriceList
        {
            public int PriceList { get; set; }
            public decimal Price { get; set; }
        }
        /// <summary>
        /// Maps an item code to a supplier's code and part number within an option group; all four
        /// are unchecked strings that start as null.
        /// </summary>
        public class ProductBuildPartNo
        {
            public string ItemCode { get; set; }
            public string SupplierCode { get; set; }
            public string SupplierPartNo { get; set; }
            public string OptionGroup { get; set; }
        }
        /// <summary>
        /// Describes one configured order line: the built part number, a foreign name, the chosen
        /// options, and links to a product detail code and an order history line. Unlike most types
        /// in this file, its members start with usable values rather than null, so code can append
        /// options or read the strings of a fresh instance without a null check.
        /// </summary>
        public class ProductBuildOrderLine
        {
            /// <summary>
            /// Creates the Options list up front so Add works at once; the setter is still public,
            /// so a caller can later assign null or a list shared with another line, and that
            /// guarantee no longer holds.
            /// </summary>
            public ProductBuildOrderLine()
            {
                Options = new List<ProductBuildOptionsOrderLine>();
            }

            /// <summary>
            /// Starts as an empty string rather than null; the setter does not shorten the value,
            /// so LimitConfiguredPartNo has to be applied explicitly wherever the 50-character
            /// limit matters.
            /// </summary>
            public string ConfiguredPartNo { get; set; } = string.Empty;
            public string ForeignName { get; set; } = string.Empty;
            public virtual List<ProductBuildOptionsOrderLine> Options { get; set; }
            public string OrderLineProductDetailCode { get; set; } = string.Empty;
            /// <summary>
            /// The explicit 0 equals the int default, so a line whose history id was never set and
            /// one set to 0 cannot be told apart.
            /// </summary>
            public int OrderHistoryLineId { get; set; } = 0;

            /// <summary>
            /// Returns a part number no longer than 50 characters by first dropping every hyphen
            /// and, only if the result is still too long, cutting it to its first 50 characters.
            /// Hyphens survive whenever the input already fits, so the output is not normalised to
            /// one form. Null and empty input come back unchanged.
            /// </summary>
            public static string LimitConfiguredPartNo(string configuredPartNo) {
                // Values of 50 characters or fewer skip this block entirely: a 50-character code
                // with hyphens is returned as given, hyphens included, while a 51-character one
                // loses all of them.
                if (!string.IsNullOrEmpty(configuredPartNo) && configuredPartNo.Length > 50) {
                    // Removing hyphens first keeps every other character whenever that alone is
                    // enough; for example 56 characters with 8 hyphens become 48 and are returned
                    // without truncation.
                    configuredPartNo = configuredPartNo.Replace("-", "");
                    // Truncation applies only when hyphen removal was not enough; for example 70
                    // characters with 5 hyphens become 65, still over 50, so Substring keeps
                    // characters 0 to 49 and the last 15 are lost.
                    if (configuredPartNo.Length > 50)
                        configuredPartNo = configuredPartNo.Substring(0, 50);
                }

                // Returns the parameter variable, which holds either the caller's original string
                // or a new shortened one; strings are immutable, so the caller's own value is
                // never altered.
                return configuredPartNo;
            }

        }

        /// <summary>
        /// Flat, wide record for one product that mixes entity references such as Brand, Colour and
        /// Size with their nullable ids, many child lists, and a long run of string columns.
        /// Nothing here keeps a reference consistent with its id or with its text copy: setting
        /// Brand changes neither BrandId nor BrandName, so whoever builds the instance must fill
        /// each one. Every list starts as null, so readers need a null check before iterating.
        /// </summary>
        public class ManagementProductDetail
        {
            /// <summary>
            /// Free text that this class neither checks nor acts on; any value, including null, is
            /// accepted.
            /// </summary>
            public string UpdateType { get; set; }//used to perform delete operation on products

            /// <summary>
            /// Plain int, so 0 is what an instance holds before an id is assigned.
            /// </summary>
            public virtual int Id { get; set; }
            public virtual Brand Brand { get; set; }
            /// <summary>
            /// Nullable so that no brand is distinguishable from id 0; compare CaseSize and
            /// ProductBOId, which are plain ints and read 0 when unset.
            /// </summary>
            public virtual Nullable<int> BrandId { get; set; }
            public virtual int CaseSize { get; set; }
            public virtual Colour Colour { get; set; }
            public virtual Nullable<int> ColourId { get; set; }
            public virtual ConfigurationOption Configuration { get; set; }
            public virtual Nullable<int> ConfigurationId { get; set; }
            public virtual SizeGrouping SizeGrouping { get; set; }
            public virtual Nullable<int> SizeGroupingId { get; set; }
            /// <summary>
            /// DateTime is a value type, so an unset stamp reads as DateTime.MinValue rather than
            /// null; the same holds for CreationDate below.
            /// </summary>
            public virtual DateTime DateTimeStamp { get; set; }
            public virtual DateTime CreationDate { get; set; }
            public virtual Nullable<int> DvpId { get; set; }
            public virtual decimal Height { get; set; }
            public virtual string HeightUnit { get; set; }
            /// <summary>
            /// Three states: null when not known, otherwise true or false.
            /// </summary>
            public virtual Nullable<bool> IsOnPromotion { get; set; }
            public virtual IList<LanguageDescription> LanguageDescription { get; set; }
            public virtual decimal Length { get; set; }
            public virtual string LengthUnit { get; set; }
            /// <summary>
            /// Two independent lists of the same entity type; nothing links, merges or deduplicates
            /// them.
            /// </summary>
            public virtual IList<ProductAssociation> MainProductAssociations { get; set; }
            public virtual IList<ProductAssociation> ProductAssociations { get; set; }
            public virtual ProductBackOfficeLink ProductBO { get; set; }
            /// <summary>
            /// ProductBOId is a plain int, unlike the nullable ids around it, so an unset value
            /// reads as 0 rather than null.
            /// </summary>
            public virtual int ProductBOId { get; set; }
            public virtual string ProductBOGroupCode { get; set; }
            /// <summary>
            /// Flags here are stored as strings, so any text is accepted; no allowed set of values
            /// is enforced in this class.
            /// </summary>
            public virtual string ProductDetailActiveFlag { get; set; }
            public virtual string ProductDetailAvailableForSaleFlag { get; set; }
            public virtual string Discontinued { get; set; }
            public virtual string ProductDetailBOExistsFlag { get; set; }
            /// <summary>
            /// ProductDetailCode and ProductDetailSKUCode are separate strings; neither is derived
            /// from the other.
            /// </summary>
            public virtual string ProductDetailCode { get; set; }
            public virtual string ProductDetailDescription { get; set; }
            public virtual string ProductDetailDescription2 { get; set; }
            public virtual string ProductDetailGenericDefaultFlag { get; set; }
            public virtual string ProductDetailHyperLink { get; set; }
            public virtual string ProductType { get; set; }
            public virtual string ProductDetailName { get; set; }
            public virtual string ProductDetailSKUCode { get; set; }
            public virtual string ProductDetailStockAvailableFlag { get; set; }
            public virtual Nullable<int> ProductDetailTaxCodeLookupId { get; set; }
            public virtual IList<ProductFilterItem> ProductFilterItems { get; set; }
            public virtual ProductGeneric ProductGeneric { get; set; }
            public virtual Nullable<int> ProductGenericId { get; set; }
            public virtual IList<ProductLink> ProductLinks { get; set; }
            public virtual IList<ProductMedia> ProductMediaList { get; set; }
            public virtual IList<ProductPrice> ProductPrices { get; set; }
            public virtual IList<ProductVisibility> ProductVisibilitys { get; set; }
            public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
            public virtual IList<PromotionLine> PromotionLines { get; set; }
            public virtual IList<PromotionProductList> PromotionProductLists { get; set; }
            public virtual string SaleUnit { get; set; }
            public virtual Size Size { get; set; }
            public virtual Nullable<int> SizeId { get; set; }
            public virtual IList<UrlLookup> UrlLookup { get; set; }
            public virtual IList<UserOrderBasketLine> UserOrderBasketLineDetails { get; set; }
            public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails { get; set; }
            public virtual decimal Volume { get; set; }
            public virtual string VolumeUnit { get; set; }
            public virtual decimal Weight { get; set; }
            public virtual string WeightUnit { get; set; }
            public virtual decimal Width { get; set; }
            public virtual string WidthUnit { get; set; }
            /// <summary>
            /// Despite the Get prefix these are ordinary settable properties, not lookups; they
            /// hold whatever was assigned and are null until then.
            /// </summary>
            public ProductPrice GetProductPrice { get; set; }
            public ProductPrice GetProductPriceCost { get; set; }
            public ProductPrice GetProductPriceRetail { get; set; }
            /// <summary>
            /// Decimal counterparts of the three price objects above; unset they read as 0, which
            /// cannot be told apart from a real zero price, and nothing keeps them equal to the
            /// matching ProductPrice.
            /// </summary>
            public decimal GetProductPriceValue { get; set; }
            public decimal GetProductPriceValueCost { get; set; }
            public decimal GetProductPriceValueRetail { get; set; }
            public virtual string BrandName { get; set; }
            public virtual string ProductGroup { get; set; } //Product Detail Page Grouping  part  1
            public virtual string ProductGroup1 { get; set; }//Product Detail Page Grouping  part  2
            public virtual string ProductGroup2 { get; set; }//Product Detail Page Grouping  part  3
            public virtual string ProductGroup3 { get; set; }//Product Detail Page Grouping  part  4
            public virtual string SubGroup { get; set; }
            /// <summary>
            /// Kept as a string, so it is not parsed or checked here and may differ from
            /// GetProductPriceValue; it needs parsing before any arithmetic.
            /// </summary>
            public virtual string BasePrice { get; set; }//Price of the product
            public virtual string CostPrice { get; set; }//Cost Price
            public virtual string RRPrice { get; set; }//Recommended Retail Price
            public virtual string TypeOfGoods { get; set; }//Product Detail Page Grouping part1
            public virtual string TypeOfGoods1 { get; set; }//Product Detail Page Grouping part2
            public virtual string TypeOfGoods2 { get; set; }//Product Detail Page Grouping part3
            public virtual string TypeOfGoods3 { get; set; }//Product Detail Page Grouping part4
            public virtual string WebDescription { get; set; }//Long description in HTML format (From UDF)
            public virtual string ProductName { get; set; }//Short Description
            public virtual string ProductVisibility1 { get; set; }//Product Group Website Assigned - UDF
            public virtual string ProductVisibility2 { get; set; }//Product Group Website Assigned - UDF
            public virtual string ProductVisibility3 { get; set; }//Product Group Website Assigned - UDF
            public virtual string ProductVisibility4 { get; set; }//Product Group Website Assigned - UDF
            public virtual string ProductVisibility5 { get; set; }//Product Group Website Assigned - UDF
            public virtual string MetaTitle { get; set; }//Meta Title
            public virtual string MetaKey { get; set; }//Meta Key
            public virtual string MetaDescription { get; set; }//Meta Description
            public virtual string GtinNumber { get; set; }//Barcode
            public virtual string TextField1 { get; set; } //filterGroup1
            public virtual string TextField2 { get; set; } //filterGroup2
            public virtual string TextField3 { get; set; } //filterGroup3
            public virtual string TextField4 { get; set; }
            public virtual string Style { get; set; } //Product Group Website Assigned - UDF
            /// <summary>
            /// Unset reads as 0, the same as an explicit zero rate.
            /// </summary>
            public virtual decimal TaxValue { get; set; } //Tax value
            public virtual string ItemSpecFile { get; set; }//Item Specs File Path
            /// <summary>
            /// Three fixed single-code slots, separate from the ProductAssociation lists above;
            /// nothing here converts between them.
            /// </summary>
            public virtual string AssociatedProductCode1 { get; set; }//Product Association value
            public virtual string AssociatedProductCode2 { get; set; }//Product Association value
            public virtual string AssociatedProductCode3 { get; set; }//Product Association value
            public virtual string AltImage { get; set; }//AltImage Path
            public virtual string Currency { get; set; }//Alternate Currency Code
            public virtual Nullable<int> Config { get; set; }
            public virtual Nullable<int> PackagingId { get; set; }


            //Adding New Fields to incorporate items
            public virtual IList<FilterItems> FilterItems { get; set; }
            public virtual string ProductBOSupplierCode { get; set; }
            public virtual string ProductBOSupplierName { get; set; }
            public virtual string ProductBOManager { get; set; }
            /// <summary>
            /// Ten numbered code and description pairs, 0 through 9; each code belongs with the
            /// description of the same number, and nothing checks that both halves are filled.
            /// </summary>
            public virtual string ProductBOAnalysisCode0 { get; set; }
            public virtual string ProductBOAnalysisDescription0 { get; set; }
            public virtual string ProductBOAnalysisCode1 { get; set; }
            public virtual string ProductBOAnalysisDescription1 { get; set; }
            public virtual string ProductBOAnalysisCode2 { get; set; }
            public virtual string ProductBOAnalysisDescription2 { get; set; }
            public virtual string ProductBOAnalysisCode3 { get; set; }
            public virtual string ProductBOAnalysisDescription3 { get; set; }
            public virtual string ProductBOAnalysisCode4 { get; set; }
            public virtual string ProductBOAnalysisDescription4 { get; set; }
            public virtual string ProductBOAnalysisCode5 { get; set; }
            public virtual string ProductBOAnalysisDescription5 { get; set; }
            public virtual string ProductBOAnalysisCode6 { get; set; }
            public virtual string ProductBOAnalysisDescription6 { get; set; }
            public virtual string ProductBOAnalysisCode7 { get; set; }
            public virtual string ProductBOAnalysisDescription7 { get; set; }
            public virtual string ProductBOAnalysisCode8 { get; set; }
            public virtual string ProductBOAnalysisDescription8 { get; set; }
            public virtual string ProductBOAnalysisCode9 { get; set; }
            public virtual string ProductBOAnalysisDescription9 { get; set; }
            public virtual string DvpProductCode { get; set; }
            public virtual string ProductBOCode { get; set; }
            public virtual string ProductGenericCode { get; set; }
            public virtual string ProductGenericName { get; set; }
            public virtual string ProductGenericDescription { get; set; }
            /// <summary>
            /// Plain text values that sit beside entity references above, such as ColourName beside
            /// Colour; they are not derived from those references and can disagree with them.
            /// </summary>
            public virtual string SizeGroupingDesc { get; set; }
            public virtual string PackgingDesc { get; set; }
            public virtual string ConfigurationDesc { get; set; }
            public virtual string SizeCode { get; set; }
            public virtual string ColourName { get; set; }
            /// <summary>
            /// Three numbered image slots beside AltImage; they are independent strings and nothing
            /// orders or deduplicates them.
            /// </summary>
            public virtual string AltImage1 { get; set; }
            public virtual string AltImage2 { get; set; }
            public virtual string AltImage3 { get; set; }
            public virtual string ProductManualDocument { get; set; }
            public virtual string ProductOtherDocument { get; set; }
            /// <summary>
            /// Twelve numbered filter type and value pairs; only the shared number ties a type to
            /// its value, so moving one without the other mismatches them.
            /// </summary>
            public virtual string FilterType1 { get; set; }
            public virtual string FilterValue1 { get; set; }
            public virtual string FilterType2 { get; set; }
            public virtual string FilterValue2 { get; set; }
            public virtual string FilterType3 { get; set; }
            public virtual string FilterValue3 { get; set; }
            public virtual string FilterType4 { get; set; }
            public virtual string FilterValue4 { get; set; }
            public virtual string FilterType5 { get; set; }
            public virtual string FilterValue5 { get; set; }
            public virtual string FilterType6 { get; set; }
            public virtual string FilterValue6 { get; set; }
            public virtual string FilterType7 { get; set; }
            public virtual string FilterValue7 { get; set; }
            public virtual string FilterType8 { get; set; }
            public virtual string FilterValue8 { get; set; }
            public virtual string FilterType9 { get; set; }
            public virtual string FilterValue9 { get; set; }
            public virtual string FilterType10 { get; set; }
            public virtual string FilterValue10 { get; set; }
            public virtual string FilterType11 { get; set; }
            public virtual string FilterValue11 { get; set; }
            public virtual string FilterType12 { get; set; }
            public virtual string FilterValue12 { get; set; }
            /// <summary>
            /// Single strings, unlike the ProductAssociation lists above; any list of codes inside
            /// them is not split here.
            /// </summary>
            public virtual string AssociateProducts { get; set; }
            public virtual string SubstituteProducts { get; set; }
        }

        //used to get default information when adding/updating addproducts() from XML/API
        //if values are not specified
        public class DefaultProductData
        {
            /// <summary>
            /// Plain ints with no initializers, so any default id not set reads as 0.
            /// </summary>
            public int UnitOfMeasurementGroupId { get; set; }
            public int UnitOfMeasurementId { get; set; }
            public int BrandId { get; set; }
            public int ColourId { get; set; }
            public int SizeId { get; set; }
            public int SizeGroupingId { get; set; }
            public int ConfigurationId { get; set; }
            public int ProductDetailTaxCodeLookupId { get; set; }
        }
        /// <summary>
        /// Carries one order's despatch notice: whom to tell, which order, when and how it shipped,
        /// plus the order header entity. Dates are strings and are neither parsed nor validated
        /// here.
        /// </summary>
        public class ManagementOrderDespatchDetail
        {
            /// <summary>
            /// Starts false, as does isMarketPlaceUser; each must be set true explicitly.
            /// </summary>
            public virtual bool bContinue { get; set; }
            public virtual bool isMarketPlaceUser { get; set; }
            public virtual string EmailAddress { get; set; }
            public virtual string OrderDate { get; set; }
            public virtual string UserName { get; set; }
            public virtual string OrderNO { get; set; }
            public virtual string DespatchDate { get; set; }
            public virtual string Shipper { get; set; } //Shipper Code
            public virtual string TrackingURL { get; set; }
            public virtual string ShipRef { get; set; }
            /// <summary>
            /// Null until assigned; it is not filled from the string fields above, nor they from
            /// it.
            /// </summary>
            public virtual UserOrderHistoryHeaderDetail EcommerceOrder { get; set; }
        }
        public class MerchantAccountProduct //added for merchentAccount web JSON/XML services
        {
            public virtual int id { get; set; }
            public virtual int title { get; set; }
        }
        /// <summary>
        /// Product record shaped for merchant feeds: largely the same entity references, lists and
        /// measures as ManagementProductDetail, plus feed strings such as links, offer id, shipping
        /// and taxonomy. It is a separate class, not a subclass, so a property added to one is not
        /// picked up by the other and values must be copied across by hand.
        /// </summary>
        public class ProductDetailMerchantAccount //added for merchentAccount web JSON/XML services
        {
            /// <summary>
            /// Starts false unless set.
            /// </summary>
            public virtual bool IsShipping { get; set; }
            public virtual int Id { get; set; }
            public virtual Brand Brand { get; set; }
            public virtual Nullable<int> BrandId { get; set; }
            public virtual int CaseSize { get; set; }
            public virtual Colour Colour { get; set; }
            public virtual Nullable<int> ColourId { get; set; }
            public virtual ConfigurationOption Configuration { get; set; }
            public virtual Nullable<int> ConfigurationId { get; set; }
            public virtual DateTime DateTimeStamp { get; set; }
            public virtual Nullable<int> DvpId { get; set; }
            public virtual decimal Height { get; set; }
            public virtual string HeightUnit { get; set; }
            public virtual Nullable<bool> IsOnPromotion { get; set; }
            public virtual IList<LanguageDescription> LanguageDescription { get; set; }
            public virtual decimal Length { get; set; }
            public virtual string LengthUnit { get; set; }
            public virtual IList<ProductAssociation> MainProductAssociations { get; set; }
            public virtual IList<ProductAssociation> ProductAssociations { get; set; }
            public virtual ProductBackOfficeLink ProductBO { get; set; }
            public virtual int ProductBOId { get; set; }
            public virtual string ProductDetailActiveFlag { get; set; }
            public virtual string ProductDetailAvailableForSaleFlag { get; set; }
            public virtual string ProductDetailBOExistsFlag { get; set; }
            public virtual string ProductDetailCode { get; set; }
            public virtual string ProductDetailDescription { get; set; }
            public virtual string ProductDetailDescription2 { get; set; }
            public virtual string ProductDetailGenericDefaultFlag { get; set; }
            public virtual string ProductDetailHyperLink { get; set; }
            public virtual string ProductType { get; set; }
            public virtual string ProductDetailName { get; set; }
            public virtual string ProductDetailSKUCode { get; set; }
            /// <summary>
            /// ProductDetailSlug exists only in this feed record, not in ManagementProductDetail.
            /// </summary>
            public virtual string ProductDetailSlug { get; set; }
            public virtual string ProductDetailStockAvailableFlag { get; set; }
            public virtual Nullable<int> ProductDetailTaxCodeLookupId { get; set; }
            public virtual IList<ProductFilterItem> ProductFilterItems { get; set; }
            public virtual ProductGeneric ProductGeneric { get; set; }
            public virtual Nullable<int> ProductGenericId { get; set; }
            public virtual IList<ProductLink> ProductLinks { get; set; }
            public virtual IList<ProductMedia> ProductMediaList { get; set; }
            public virtual IList<ProductPrice> ProductPrices { get; set; }
            public virtual IList<ProductVisibility> ProductVisibilitys { get; set; }
            public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
            public virtual IList<PromotionProductList> PromotionProductLists { get; set; }
            public virtual string SaleUnit { get; set; }
            public virtual Size Size { get; set; }
            public virtual Nullable<int> SizeId { get; set; }
            public virtual IList<UrlLookup> UrlLookup { get; set; }
            public virtual IList<UserOrderBasketLine> UserOrderBasketLineDetails { get; set; }
            public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails { get; set; }
            public virtual decimal Volume { get; set; }
            public virtual string VolumeUnit { get; set; }
            public virtual decimal Weight { get; set; }
            public virtual string WeightUnit { get; set; }
            public virtual decimal Width { get; set; }
            public virtual string WidthUnit { get; set; }
            public ProductPrice GetProductPrice { get; set; }
            public ProductPrice GetProductPriceCost { get; set; }
            public ProductPrice GetProductPriceRetail { get; set; }
            public decimal GetProductPriceValue { get; set; }
            public decimal GetProductPriceValueCost { get; set; }
            public decimal GetProductPriceValueRetail { get; set; }
            public virtual string BrandName { get; set; }
            /// <summary>
            /// Price is a string here, separate from GetProductPriceValue; nothing keeps the two
            /// equal.
            /// </summary>
            public virtual string Price { get; set; }
            public virtual string TypeOfGoods { get; set; }//Product Detail 
            public virtual string GtinNumber { get; set; }//Barcode
            public virtual decimal TaxValue { get; set; } //Tax value
            public virtual string ProductLink { get; set; }//Product URL
            public virtual string ImageLink { get; set; }//Image URL
            public virtual string OfferId { get; set; }//Offer Id
            public virtual string ShippingService { get; set; }//Item ShippingService
            public virtual string ShippingValue { get; set; }//Item ShippingValue
            public virtual string Promotions { get; set; }
            public virtual string Taxonomy { get; set; }//Taxonomy
        }
        /// <summary>
        /// Links one media item to a customer account and a product, holding both the numeric ids
        /// and the text codes; each is an independent field and nothing checks that an id and its
        /// code refer to the same record.
        /// </summary>
        public class ManagementCustomerMedia
        {
            public virtual int AccountId { get; set; }
            public virtual int ProductDetailId { get; set; }
            public virtual string CustomerCode { get; set; }
            public virtual string ProductCode { get; set; }
            public virtual string MediaType { get; set; }
            public virtual string MediaURL { get; set; }
            /// <summary>
            /// Free text, like the other UpdateType fields in this file; the date stamp beside it
            /// is a value type and reads DateTime.MinValue when unset.
            /// </summary>
            public virtual string UpdateType { get; set; }
            public virtual DateTime DateTimeStamp { get; set; }
        }
        /// <summary>
        /// User record with entity references, related lists and flat contact and payment fields
        /// for one account user. Id is a plain int and reads 0 when unset, while looked-up ids such
        /// as CountryId and CurrencyId are nullable so they can be absent.
        /// </summary>
        public class ManagementUser
        {
            public virtual IList<BlogComment> BlogComment { get; set; }
            public virtual IList<BlogNewsPost> BlogNewsPost { get; set; }
            public virtual Nullable<int> BOUserId { get; set; }
            public virtual Country Country { get; set; }
            public virtual Nullable<int> CountryId { get; set; }
            public virtual Currency Currency { get; set; }
            public virtual Nullable<int> CurrencyId { get; set; }
            public virtual Account Account { get; set; }
            /// <summary>
            /// The only id beside Account; setting one does not set the other.
            /// </summary>
            public virtual Nullable<int> CustomerLookupId { get; set; }
            public virtual Nullable<DateTime> DateNewsOptIn { get; set; }
            public virtual DateTime DateTimeStamp { get; set; }
            public virtual string FirstName { get; set; }
            public virtual string FreeDeliveryFlag { get; set; }
            public virtual string LastName { get; set; }
            public virtual IList<MyFavorite> MyFavorites { get; set; }
            public virtual IList<PromotionVoucher> PromotionVouchers { get; set; }
            public virtual IList<RecentlyViewedProduct> RecentlyViewedProducts { get; set; }
            public virtual IList<RepLink> RepLinks { get; set; }
            /// <summary>
            /// Nullable, so a charge that was never set is null, distinct from a charge of 0.
            /// </summary>
            public virtual Nullable<decimal> ShippingCharge { get; set; }
            public virtual IList<StoreCredit> StoreCredits { get; set; }
            public virtual IList<UserAddress> UserAddresses { get; set; }
            public virtual string UserCompanyName { get; set; }
            public virtual string UserEmailAddress { get; set; }
            public virtual string UserFullName { get; set; }
            public virtual string UserName { get; set; }
            public virtual IList<UserNewsLetterCategorys> UserNewsLetterCategory { get; set; }
            public virtual string InActive { get; set; }//Inactive User
            public virtual IList<UserOrderBasketHeader> UserOrderBasketHeaderDetails { get; set; }
            public virtual IList<UserOrderHistoryHeaderDetail> UserOrderHistoryHeaderDetails { get; set; }
            public virtual string UserPassword { get; set; }
            public virtual string UserPayByCreditCardFlag { get; set; }
            public virtual string PaymentType { get; set; }
            public virtual string PaymentGroupCode { get; set; }
            public virtual string UserTelephone { get; set; }
            public virtual string UserTypeFlag { get; set; }//Customer Type MAIN/SUB Flag
            public virtual int Id { get; set; }
            public virtual string ListName { get; set; }//SAP B1 Customer price group
            public virtual Nullable<int> PaymentProfileBOID { get; set; }//SAP B1 Customer Payment Terms
            public virtual string RepCode { get; set; } //SalesRep
            public virtual string RepName { get; set; } //SalesRep
            public virtual string NotesText { get; set; }//SAP B1 Notes
            public virtual string Visibility { get; set; }//SAP B1 websiteVisibility
            public virtual string GroupCode { get; set; }
            public virtual string GroupName { get; set; }
            /// <summary>
            /// Entity object beside PaymentProfileBOID; the two are set separately and nothing
            /// keeps them in step.
            /// </summary>
            public virtual PaymentProfileBO PaymentProfileBO { get; set; }
        }
        /// <summary>
        /// Pairs an int id with one CreateBPTypeRow1 row; the row is null until assigned and none
        /// of its fields is read here.
        /// </summary>
        public class ManagementEndUserAddress
        {
            public virtual int Id { get; set; }
            public virtual NORDEMEXSapB1v1.CreateBPTypeRow1 CreateBPTypeRow1 { get; set; }
        }
        //captures the user's last activity
        public class UserActivity
        {
            /// <summary>
            /// All three are value types, so an instance never holds null: unset ids are 0 and the
            /// date is DateTime.MinValue.
            /// </summary>
            public virtual int UserId { get; set; }
            public virtual int AccountId { get; set; }
            public virtual DateTime LastActivityDate { get; set; }
        }
        /// <summary>
        /// Address record that combines entity references for area, country, post code, service and
        /// user with flat address lines and ship-to contact fields; each reference and its nullable
        /// id are independent properties. UpdateType and ModifiedDate are strings left for the
        /// reading code to interpret.
        /// </summary>
        public class ManagementUserAddress
        {
            public virtual string UserName { get; set; }
            public virtual AllAreas Area { get; set; }
            public virtual Nullable<int> AreaCodeId { get; set; }
            public virtual IList<UserOrderBasketHeader> BillToUserOrderBasketHeaderDetails { get; set; }
            public virtual Country Country { get; set; }
            public virtual Nullable<int> CountryId { get; set; }
            public virtual DateTime DateTimeStamp { get; set; }
            public virtual IList<UserOrderBasketHeader> DeliverToUserOrderBasketHeaderDetails { get; set; }
            public virtual string DeliveryCode { get; set; }
            public virtual Nullable<int> DeliveryServiceId { get; set; }
            public virtual string LocationId { get; set; }
            public virtual PostCodeDelDay PostCode { get; set; }
            public virtual Nullable<int> PostCodeId { get; set; }
            public virtual AllService Service { get; set; }
            public virtual User User { get; set; }
            public virtual string UserAdd1 { get; set; }
            public virtual string UserAdd2 { get; set; }
            public virtual string UserAdd3 { get; set; }
            public virtual string UserCounty { get; set; }
            public virtual Nullable<int> UserId { get; set; }
            public virtual string UserPostCode { get; set; }
            public virtual string UserTown { get; set; }
            public virtual string UpdateType { get; set; }
            /// <summary>
            /// Text, not bool, so no fixed set of values is enforced here, unlike
            /// ShipToAddressActive below.
            /// </summary>
            public virtual string DefaultShipTo { get; set; }
            public virtual string CustomerCode { get; set; }
            public virtual string ModifiedDate { get; set; }
            public virtual string ShipToCompany { get; set; }
            public virtual string ShipToContact { get; set; }
            public virtual string ShipToTelephone { get; set; }
            /// <summary>
            /// Plain bool that starts false, so an address built without setting it reads as
            /// inactive.
            /// </summary>
            public virtual bool ShipToAddressActive { get; set; }
            public virtual string ShipToMobileNo { get; set; }
            public virtual string ShipToEmailAddress { get; set; }
            public virtual string ProofOfDeliveryNotifcationEmailAddress { get; set; }


        }
        /// <summary>
        /// One unit of measure for a product within a unit group; Qty and DefaultSalesUnit are
        /// strings, so quantities and flags need parsing by the reader, and both entity references
        /// start null.
        /// </summary>
        public class ManagementProductUOM
        {
            public virtual string EcomProductCode { get; set; }
            public virtual string UomCode { get; set; }
            public virtual string UomName { get; set; }
            public virtual string Qty { get; set; }
            public virtual string GroupName { get; set; }
            public virtual string GroupDesc { get; set; }
            public virtual string DefaultSalesUnit { get; set; }
            public virtual string ModifiedDate { get; set; }
            public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }
            public virtual UnitOfMeasurementGroup UnitOfMeasurementGroup { get; set; }

        }
        /// <summary>
        /// Links a product code to a customer's own part number for one card code; all three are
        /// strings and none is required here.
        /// </summary>
        public class ManagementProductCustomerPartNumber
        {
            public virtual string EcomProductCode { get; set; }
            public virtual string CustomerPartNumber { get; set; }
            public virtual string CardCode { get; set; }
        }
        /// <summary>
        /// One option row of a product build: the generic item, the product code it builds, and its
        /// option group and option code; all are plain unchecked strings.
        /// </summary>
        public class ManagementProductBuild
        {
            public virtual string GenericItemCode { get; set; }
            public virtual string EcomProductCode { get; set; }
            public virtual string PBItemType { get; set; }
            public virtual string PBOptGroup { get; set; }
            public virtual string PBOptCode { get; set; }
        }

        /// <summary>
        /// One component line of a kit; ComponentQuantity is a string, so it needs parsing before
        /// arithmetic and a non-numeric value is not caught here.
        /// </summary>
        public class ManagementKitsDetail
        {
            public virtual string ItemCode { get; set; }
            public virtual string ComponentCode { get; set; }
            public virtual string ComponentType { get; set; }
            public virtual string ComponentQuantity { get; set; }
        }
        /// <summary>
        /// One price entry for a product on a named price list, optionally bounded by promotion
        /// dates and tied to a quantity and unit; price, quantity and dates are strings left
        /// unparsed.
        /// </summary>
        public class ManagementProductPrice
        {
            public virtual string PriceListName { get; set; }
            public virtual string ProductCode { get; set; }
            public virtual string PriceListCurrency { get; set; }


            //dates for promotions
            public virtual string OnPromotionFrom { get; set; }
            /// <summary>
            /// Stored as text like OnPromotionFrom; this class does not check that either is a
            /// valid date or that the end comes after the start.
            /// </summary>
            public virtual string OnPromotionTo { get; set; }


            public virtual string Price { get; set; }
            public virtual string PriceType { get; set; }
            public virtual string UpdateType { get; set; }
            public virtual string ModifiedDate { get; set; }
            /// <summary>
            /// Plain ints beside the string fields, so 0 is what a row holds when no promotion id
            /// was set.
            /// </summary>
            public virtual int PromotionHeaderId { get; set; }
            public virtual int PromotionId { get; set; }
            /// <summary>
            /// Quantity and UOMCode are strings; a quantity that is not a number is not caught
            /// here.
            /// </summary>
            public virtual string Quantity { get; set; }
            public virtual string UOMCode { get; set; }
        }
        /// <summary>
        /// Points a customer code at a named price list, with the same string update fields and int
        /// promotion ids as ManagementProductPrice; the ids read 0 when not set.
        /// </summary>
        public class ManagementPricePointer
        {
            public virtual string CustomerCode { get; set; }
            public virtual string PriceListName { get; set; }
            public virtual string ModifiedDate { get; set; }
            public virtual string PriceType { get; set; }
            public virtual string UpdateType { get; set; }
            public virtual int PromotionHeaderId { get; set; }
            public virtual int PromotionId { get; set; }
        }
        #region other classes

        /// <summary>
        /// Result record a save operation can fill: one id per kind of record plus flags for add,
        /// update and delete. Ids default to 0 and flags to false, so a caller cannot tell an unset
        /// id from 0, and PriceListProductIds has no initializer and stays null until assigned.
        /// </summary>
        public class SaveResult
        {
            /// <summary>
            /// Returns the account Id of the saved account
            /// </summary>
            public int AccountId { get; set; }
            /// <summary>
            /// Returns the price list Id of the saved price list
            /// </summary>
            public int PriceListId { get; set; }
            /// <summary>
            /// Returns the address Id of the saved address
            /// </summary>
            public int AddressId { get; set; }
            /// <summary>
            /// Returns the product detail Id of the saved Product
            /// </summary>
            public int ProductId { get; set; }
            /// <summary>
            /// Returns the agreement from calling method whether to continue or not
            /// </summary>
            public bool bContinue { get; set; }
            /// <summary>
            /// Returns the result of an add operation
            /// </summary>
            public bool bAddedValue { get; set; }
            /// <summary>
            /// standard update operation
            /// </summary>
            public bool bUpdatedValue { get; set; }
            /// <summary>
            /// standard delete operation
            /// </summary>
            public bool bDeletedValue { get; set; }

            /// <summary>
            /// Returns the product Ids of the saved price list
            /// </summary>
            public List<string> PriceListProductIds { get; set; }
        }
        /// <summary>
        /// Pairs a display text with a slug; both start null.
        /// </summary>
        public class JsonSlugData
        {
            public string display { get; set; }
            public string Slug { get; set; }
        }
        //for SEO Slug mass update
        public class JsonProductSlugData
        {
            /// <summary>
            /// Adds product id, name and code to the display and slug pair, with IsBuild starting
            /// false; it does not derive from JsonSlugData, so the shared fields are separate
            /// declarations.
            /// </summary>
            public int ProductId { get; set; }
            public string display { get; set; }
            public string Slug { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public bool IsBuild { get; set; }           
        }
        //for search data from Product directory to client like JS
        public class SearchJsonProductData
        {
            /// <summary>
            /// Seeds defaults so a new instance searches by ProductDetailCode with a
            /// DisplayContentLength of 100; both setters are public, so a caller may replace either
            /// after construction.
            /// </summary>
            public SearchJsonProductData()
            {
                SearchJsonProductColumn = Domain.Enums.SearchJsonProductColumn.ProductDetailCode;
                DisplayContentLength = 100;
            }
            public Domain.Enums.SearchJsonProductColumn SearchJsonProductColumn { get; set; }
            /// <summary>
            /// Plain int with no range check; 0 or a negative value is accepted as set.
            /// </summary>
            public int DisplayContentLength { get; set; }
        }
        //merchant account details to get api methods
        public class MerchantApiDetails
        {
            /// <summary>
            /// The three flags start false, both ids start 0 and SiteURL starts null unless a
            /// caller sets them.
            /// </summary>
            public virtual bool UseGoogleProducts { get; set; }
            public virtual string SiteURL { get; set; }
            public virtual int CountryId { get; set; }
            public virtual bool genericProductsOnly { get; set; }
            public virtual int LanguageId { get; set; }
            public virtual bool IncludeOnlyInstock { get; set; }
        }

        #endregion other clasees

    }
    #endregion
}
