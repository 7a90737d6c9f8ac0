/*
 * Writes brand lists as JSON files: one per supported language and visibility-group customer type
 * under Content/SearchJSON, then one admin file under Content/AdminSearchJSON. BrandJSON loads
 * customer types, brand language descriptions and supported languages once, then queries brands
 * for each language and group pair. Each file step catches and logs its own exception, so a
 * failure skips only that file.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NORDEMEX.Common.Domain;
using System.Data;
using System.Data.SqlClient;
using NORDEMEX.eCommerce.Utils;
using System.Collections.Concurrent;
using NORDEMEX.eCommerce.Domain.Entities;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class UpdateJsonSave : ManagementBase
    {
        public void BrandJSON(IBrandRepository brandRepository,
               ICustomerTypeRepository customerTypeRepository, ILanguageDescriptionRepository languageDescriptionRepository, ILanguageRepository languageRepository)
        {
            // This folder is created up front because both the per-group writes and the admin path
            // derivation below depend on it.
            var strBrandFiles = Path.Combine(sitePath, "Content", "SearchJSON");
            if (!Directory.Exists(strBrandFiles))
                Directory.CreateDirectory(strBrandFiles);
            //GetAllcustomertypes
            List<CustomerType> itemspvg = customerTypeRepository.Query.Where(c => c.GroupType == "VisibilityGroup").ToList();
            ////all languagedescriptions with brandname
            var itemslanguagedescriptions = languageDescriptionRepository.Query.Where(l => l.LookupType == "Brand").Select(l => new { l.EntityId, l.Name, l.LanguageId }).ToList();
            ////all languages
            var lstlanguages = languageRepository.Query.Where(l => l.Supported == true).Select(l => new { l.LanguageISOCode, l.Id }).ToList();
            foreach (var lan in lstlanguages)
            {
                foreach (var itempvg in itemspvg)
                {
                    try
                    {
                        // The brand query runs again for every language and group pair. A brand
                        // qualifies if any of its product details is visible to this customer
                        // type. "N/A" is excluded, as is any name reading "nobrand" once spaces
                        // are removed and case is ignored, such as "No Brand".
                        List<Brand> pd = brandRepository.Query.Where(b => b.ProductDetails.Any(p => p.ProductVisibilitys.Any(v => v.CustomerTypeId == itempvg.Id))
                                              && b.BrandName.ToUpper().Trim() != "N/A" && b.BrandName.Replace(" ", string.Empty).ToString().ToLower().Trim() != "nobrand").ToList();
                        List<JsonSlugData> lstBrandSlugData = new List<JsonSlugData>();
                        foreach (Brand item in pd)
                        {
                            var BrandName = string.IsNullOrEmpty(item.BrandName) ? string.Empty : item.BrandName.Trim();
                            // Translations are looked up in the preloaded list, not the database.
                            // The first match wins, and a null or empty translated name keeps the
                            // trimmed brand name.
                            var brandlanguagedescription = itemslanguagedescriptions.Where(ld => ld.EntityId == item.Id && ld.LanguageId == lan.Id).FirstOrDefault();

                            if (brandlanguagedescription != null)
                                BrandName = string.IsNullOrEmpty(brandlanguagedescription.Name) ? BrandName : brandlanguagedescription.Name;
                            lstBrandSlugData.Add(
                               new JsonSlugData() { display = BrandName, Slug = item.GetPrimarySlug() }
                           );
                        }
                        // The display name and the primary slug are serialized in list order.
                        var serializedBrand = GetJavaScriptSerializer().Serialize(lstBrandSlugData);

                        CommonUtils commonUtils = new CommonUtils(ECommerceConnectionString);
                        // Only "/" is stripped from the group code, so the code "B2B/Retail" with
                        // ISO code "en" gives brands_B2BRetail_en.json.
                        commonUtils.WriteFile(strBrandFiles + "\\brands_" + itempvg.Code.Replace("/", "") + "_" + lan.LanguageISOCode + ".json", serializedBrand);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Brand json file error: " + ex.GetException());
                    }
                }
            }
            try
            {
                // The admin list ignores visibility and language. It keeps brands with an active,
                // for-sale product detail, using flags equal to "Y". Unlike the per-group files,
                // it still includes "N/A" and uses untranslated names.
                List<Brand> itemspd = brandRepository.Query.Where(b => b.ProductDetails.Any(p => p.ProductDetailActiveFlag == "Y" && p.ProductDetailAvailableForSaleFlag == "Y")
                                        && b.BrandName.Replace(" ", string.Empty).ToString().ToLower().Trim() != "nobrand").ToList();
                List<JsonSlugData> lstBrandSlugData = new List<JsonSlugData>();
                foreach (Brand item in itemspd)
                    lstBrandSlugData.Add(
                               new JsonSlugData() { display = string.IsNullOrEmpty(item.BrandName) ? string.Empty : item.BrandName.Trim(), Slug = item.GetPrimarySlug() }
                           );
                var serializedBrand = GetJavaScriptSerializer().Serialize(lstBrandSlugData);
                CommonUtils commonUtils = new CommonUtils(ECommerceConnectionString);
                // The admin folder sits beside the search folder. Everything before the last
                // "SearchJSON" is kept and "AdminSearchJSON" is appended, so
                // ...\Content\SearchJSON becomes ...\Content\AdminSearchJSON.
                var ix = strBrandFiles.LastIndexOf("SearchJSON");
                var strBrandFilesAdmin = strBrandFiles.Substring(0, ix);
                strBrandFilesAdmin = strBrandFilesAdmin + "AdminSearchJSON";
                if (!Directory.Exists(strBrandFilesAdmin))
                    Directory.CreateDirectory(strBrandFilesAdmin);
                strBrandFilesAdmin = strBrandFilesAdmin + "\\brands.json";
                commonUtils.WriteFile(strBrandFilesAdmin, serializedBrand);
            }
            catch (Exception ex)
            {
                logger.Error("Admin Brand json file error: " + ex.GetException());
            }
        }
    }
}
