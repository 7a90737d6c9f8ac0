/*
 * Builds JSON product lists for search and autofill and writes them as files under the site's
 * Content folder. For each supported language and each visibility-group customer type, it joins
 * products to their primary product link and active product URL lookup, picks a localized name,
 * and writes a website file and a telesales file. The telesales file's product filter comes from
 * autofill settings. After those loops it writes one admin file of active, for-sale products with
 * unlocalized names to a sibling AdminSearchJSON folder. Language descriptions and display
 * settings are loaded once and shared by every file, and a failure in one block is logged without
 * stopping the others.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using IO = System.IO;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Domain.Extensions;
using static NORDEMEX.eCommerce.Domain.Entities.StringExtensions;


namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class UpdateJsonSave : ManagementBase
    {

        /// <summary>
        /// Each repository is read only through its Query. The system configuration supplies both
        /// the display settings and the telesales autofill settings.
        /// </summary>
        public void ProductJSON(IProductDetailRepository productDetailRepository,
                                    ICustomerTypeRepository customerTypeRepository,
                                    ILanguageDescriptionRepository languageDescriptionRepository,
                                    ILanguageRepository languageRepository,
                                    IProductLinkRepository productLinkRepository,
                                    IUrlLookupRepository urlLookupRepository,
                                    IProductBuildOptionRepository productBuildOptionRepository,
                                    ISystemConfigurationRepository systemConfigurationRepository
            )
        {

            // The website and telesales files go here. The admin block later derives its own
            // folder by cutting this path back to Content.
            string path = IO.Path.Combine(this.sitePath, "Content", "SearchJSON");

            if (!IO.Directory.Exists(path))
            {
                IO.Directory.CreateDirectory(path);
            }

            // Loaded once before the loops, so every file uses the same display column choice and
            // content length.
            var searchJsonProductData = SearchJsonProductDataConfiguration(systemConfigurationRepository);

            // Get Culture List
            var cultureDataList = (from l in languageRepository.Query
                                   where l.Supported == true
                                   select new
                                   {
                                       LanguageISOCode = l.LanguageISOCode,
                                       LanguageId = l.Id
                                   }).ToList();


            // Get Language Description
            var languageRecords = (from l in languageDescriptionRepository.Query
                                   where l.LookupType == "Product"
                                   select new
                                   {
                                       // Every product description for every language is held in
                                       // memory here and matched per product and language inside
                                       // the loops.
                                       EntityId = l.EntityId,
                                       Name = l.Name,
                                       LanguageId = l.LanguageId
                                   }).ToList();

            // Only customer types whose GroupType is VisibilityGroup produce files, and each one's
            // Code becomes part of the file names.
            var customerTypeList = (from c in customerTypeRepository.Query
                                    where c.GroupType == "VisibilityGroup"
                                    select c).ToList();

            // Two files are written per language and customer type pair. Only the file name
            // depends on the customer type; the queries below do not use it.
            foreach (var lan in cultureDataList)
            {
                foreach (var itempvg in customerTypeList)
                {
                    // Scoping the try to one pair means a failure skips only that pair's files.
                    // Later pairs and the admin file are still attempted.
                    try
                    {
                        // The website list keeps only products that are both active and available
                        // for sale.
                        var productlist = (
                                        from t in productDetailRepository.Query
                                        where t.ProductDetailActiveFlag == "Y"
                                            && t.ProductDetailAvailableForSaleFlag == "Y"
                                        select t
                    ).AsQueryable();

                        // Materializing the products makes the joins run in memory. Because the
                        // group join has no empty fallback, a product without an active product
                        // URL lookup in its primary link's group is dropped. A product with
                        // several matches yields several rows, and this list is not deduplicated.
                        var data =
                        (from pd in productlist.ToList()
                         join pl in productLinkRepository.Query on pd.Id equals pl.ProductDetailId
                         where pl.ProductLinkPrimaryRecordFlag == "Y"

                         join ulr in urlLookupRepository.Query on pd.Id equals ulr.EntityId into agj
                         from ulr in agj.Where(ulr => ulr.EntityName == Domain.Enums.UrlLookupEntityName.product.ToString()
                                                                                    && ulr.GroupId == pl.GroupId
                                                                                    && ulr.IsActive == true)

                         select new { Slug = ulr.Slug, ProductDetailCode = pd.ProductDetailCode, ProductDetailName = pd.ProductDetailName, GtinNumber = pd.GtinNumber, Id = pd.Id, isBuild = pd.ProductBuild == null ? false : true }
                        ).ToList();


                        #region UpdateJSON
                        var productSlugDataList = new List<CommonClasses.JsonProductSlugData>();
                        foreach (var item in data)
                        {
                            // The localized name wins only when present and non-empty. For
                            // example, a base name of " Widget " with a localized name of "Gadget"
                            // gives "Gadget"; with an empty localized name it gives "Widget". A
                            // null base name gives an empty string.
                            var productName = string.IsNullOrEmpty(item.ProductDetailName) ? string.Empty : item.ProductDetailName.Trim();
                            // Comparing the ids as strings lets the description's EntityId match
                            // the product Id by their text.
                            var productNameLanguageData = languageRecords.Where(l => l.EntityId.ToString() == item.Id.ToString() && l.LanguageId == lan.LanguageId).FirstOrDefault();
                            if (productNameLanguageData != null)
                                productName = string.IsNullOrEmpty(productNameLanguageData.Name) ? productName : productNameLanguageData.Name;

                            // The display text is built from the code, the chosen name and the
                            // GTIN, using the configured column selection and content length.
                            productSlugDataList.Add(new CommonClasses.JsonProductSlugData()
                            {
                                display = UrlLookupExtension.DisplayProductContent(item.ProductDetailCode, productName, item.GtinNumber, searchJsonProductData.SearchJsonProductColumn, searchJsonProductData.DisplayContentLength),
                                Slug = item.Slug.Trim(),
                                ProductId = item.Id,
                                Name = productName,
                                Code = item.ProductDetailCode.Trim(),
                                IsBuild = item.isBuild
                            });
                        }

                        // Website version
                        var productsData = GetJavaScriptSerializer().Serialize(productSlugDataList);


                        var commonUtils = new CommonUtils(this.ECommerceConnectionString);
                        // Slashes are removed from the customer type code. A code of "A/B" with
                        // language "en" writes products_AB_en.json.
                        commonUtils.WriteFile(path + "\\products_" + itempvg.Code.Replace("/", "") + "_" + lan.LanguageISOCode + ".json", productsData);
                        #endregion

                        #region Update AutoFill JSON
                        // This reassigns the same variable to a fresh query, so the filters below
                        // compose on it before anything is materialized.
                        productlist = (
                                        from t in productDetailRepository.Query
                                        where t.ProductDetailAvailableForSaleFlag == "Y" // force AutoFillOnlyPriceable (for telesales)
                                        select t).AsQueryable();

                        // Apply Autofill settings
                        var autoFillSettings = GetTelesalesAutoFillProductSearch(systemConfigurationRepository);

                        // The configured type list is comma separated and trimmed. When it is
                        // non-empty, a product is kept if its ProductType contains any listed code
                        // as a substring, so "KIT" also matches "KIT-A".
                        var autoFillIncludeProductTypes = autoFillSettings.AutoFillIncludeProductTypes.SplitAndTrim(',');
                        if (autoFillIncludeProductTypes.Any())
                        {
                            productlist = productlist.Where(x => autoFillIncludeProductTypes.Any(code => x.ProductType.Contains(code)));
                        }

                        // When non-active products are not allowed, only active ones remain.
                        if (!autoFillSettings.AutoFillNonActive)
                        {
                            productlist = productlist.Where(x => x.ProductDetailActiveFlag == "Y");
                        }

                        // When non-sale products are not allowed, only products available for sale
                        // remain.
                        if (!autoFillSettings.AutoFillNonSale)
                        {
                            productlist = productlist.Where(x => x.ProductDetailAvailableForSaleFlag == "Y");
                        }


                        // The joins are the same as for the website list. Grouping by product Id
                        // and taking the first row leaves one entry per product, even when several
                        // links or URL lookups matched.
                        data =
                        (from pd in productlist.ToList()
                         join pl in productLinkRepository.Query on pd.Id equals pl.ProductDetailId
                         where pl.ProductLinkPrimaryRecordFlag == "Y"

                         join ulr in urlLookupRepository.Query on pd.Id equals ulr.EntityId into agj
                         from ulr in agj.Where(ulr => ulr.EntityName == Domain.Enums.UrlLookupEntityName.product.ToString()
                                                                                    && ulr.GroupId == pl.GroupId
                                                                                    && ulr.IsActive == true)
                         select new { Slug = ulr.Slug, ProductDetailCode = pd.ProductDetailCode, ProductDetailName = pd.ProductDetailName, GtinNumber = pd.GtinNumber, Id = pd.Id, isBuild = pd.ProductBuild == null ? false : true }
                        ).ToList()
                        .GroupBy(FilterItem => FilterItem.Id)
                        .Select(FilterItem => FilterItem.FirstOrDefault())
                        .ToList();  // otherwise you will be get multiple records for languades and product rebuild

                        // A new list is built with the same name fallback and field mapping as the
                        // website file, so both files share one entry shape.
                        productSlugDataList = new List<CommonClasses.JsonProductSlugData>();
                        foreach (var item in data)
                        {
                            var productName = string.IsNullOrEmpty(item.ProductDetailName) ? string.Empty : item.ProductDetailName.Trim();
                            var productNameLanguageData = languageRecords.Where(l => l.EntityId.ToString() == item.Id.ToString() && l.LanguageId == lan.LanguageId).FirstOrDefault();
                            if (productNameLanguageData != null)
                                productName = string.IsNullOrEmpty(productNameLanguageData.Name) ? productName : productNameLanguageData.Name;

                            productSlugDataList.Add(new CommonClasses.JsonProductSlugData()
                            {
                                display = UrlLookupExtension.DisplayProductContent(item.ProductDetailCode, productName, item.GtinNumber, searchJsonProductData.SearchJsonProductColumn, searchJsonProductData.DisplayContentLength),
                                Slug = item.Slug.Trim(),
                                ProductId = item.Id,
                                Name = productName,
                                Code = item.ProductDetailCode.Trim(),
                                IsBuild = item.isBuild
                            });
                        }

                        productsData = GetJavaScriptSerializer().Serialize(productSlugDataList);

                        commonUtils = new CommonUtils(this.ECommerceConnectionString);
                        // This uses the same naming scheme as the website file with a telesales_
                        // prefix, e.g. telesales_products_AB_en.json.
                        commonUtils.WriteFile(path + "\\telesales_products_" + itempvg.Code.Replace("/", "") + "_" + lan.LanguageISOCode + ".json", productsData);
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the loop moves on to the next customer type or
                        // language.
                        this.logger.Error("Product json file error: " + ErrorExtention.GetException(ex));
                    }
                }
            }

            #region Admin relese
            try
            {
                var pathAdmin = path;
                // This replaces the last SearchJSON segment, turning "...\Content\SearchJSON" into
                // "...\Content\AdminSearchJSON".
                int l = pathAdmin.LastIndexOf("SearchJSON");
                var substring = pathAdmin.Substring(0, l);
                substring += ("AdminSearchJSON");

                if (!IO.Directory.Exists(substring))
                {
                    IO.Directory.CreateDirectory(substring);
                }

                // The admin output is a single products.json, with no language or customer type in
                // its name.
                substring += ("\\products.json");

                var productlist = (
                                        from t in productDetailRepository.Query
                                        where t.ProductDetailActiveFlag == "Y"
                                            && t.ProductDetailAvailableForSaleFlag == "Y"
                                        select t
                    ).AsQueryable();

                // Same active and for-sale products and same joins as the website list, but rows
                // with an empty name or code are excluded. Rows are not deduplicated.
                var data1 =
                        (from pd in productlist.ToList()
                         join pl in productLinkRepository.Query on pd.Id equals pl.ProductDetailId
                         where !string.IsNullOrEmpty(pd.ProductDetailName) && !string.IsNullOrEmpty(pd.ProductDetailCode) && pl.ProductLinkPrimaryRecordFlag == "Y"
                         join ulr in urlLookupRepository.Query on pd.Id equals ulr.EntityId into agj
                         from ulr in agj.Where(ulr => ulr.EntityName == Domain.Enums.UrlLookupEntityName.product.ToString()
                                                                                    && ulr.GroupId == pl.GroupId
                                                                                    && ulr.IsActive == true)

                         select new { Slug = ulr.Slug, ProductDetailCode = pd.ProductDetailCode, ProductDetailName = pd.ProductDetailName, GtinNumber = pd.GtinNumber, Id = pd.Id, isBuild = pd.ProductBuild == null ? false : true }
                        ).ToList();


                var productSlugDataList = new List<CommonClasses.JsonProductSlugData>();
                foreach (var item in data1)
                {
                    // The admin entries use the base product name, trimmed, with no language
                    // lookup.
                    productSlugDataList.Add(new CommonClasses.JsonProductSlugData()
                    {
                        display = UrlLookupExtension.DisplayProductContent(item.ProductDetailCode, item.ProductDetailName, item.GtinNumber, searchJsonProductData.SearchJsonProductColumn, searchJsonProductData.DisplayContentLength),
                        Slug = item.Slug.Trim(),
                        ProductId = item.Id,
                        Name = item.ProductDetailName.Trim(),
                        Code = item.ProductDetailCode.Trim(),
                        IsBuild = item.isBuild
                    });
                }

                var productsData = GetJavaScriptSerializer().Serialize(productSlugDataList);
                var commonUtils = new CommonUtils(this.ECommerceConnectionString);
                // Each run overwrites this one admin file, and its own try block means a failure
                // here leaves the website and telesales files in place.
                commonUtils.WriteFile(substring, productsData);
            }
            catch (Exception ex)
            {
                this.logger.Error("Admin Product json file error: " + ErrorExtention.GetException(ex));
            }
            #endregion
        }
    }
}
