/*
 * Writes lookup JSON files for types of goods, each entry pairing a display name with an active
 * URL slug. One file is written for each supported language and visibility customer type under
 * Content/SearchJSON, then a single admin file goes in a sibling AdminSearchJSON folder.
 * Languages, translated descriptions and customer types are loaded once and reused inside the
 * loops. Each file is built inside its own try block, so a failure is logged and the remaining
 * files are still written.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Script.Serialization;
    using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Integration.Services.Helpers;
    using NORDEMEX.eCommerce.Repositories;
    using System.IO;
    using log4net;
    using NORDEMEX.eCommerce.Utils;
    // ReSharper disable InconsistentNaming
    public partial class UpdateJsonSave : ManagementBase
    {
        public void TypeofGoodJSON(ITypeofGoodsRepository typeofGroupRepository, ICustomerTypeRepository customerTypeRepository, ILanguageDescriptionRepository languageDescriptionRepository, ILanguageRepository languageRepository)
        {
                string path = Path.Combine(sitePath, "Content", "SearchJSON");

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                var languages = languageRepository.Query.Where(l => l.Supported == true).Select(l => new { l.LanguageISOCode, l.Id }).ToList();

                // Translations for every type of goods are held in memory and matched later by
                // entity id and language id, avoiding a query per item.
                var languagedDescriptions = languageDescriptionRepository.Query.Where(l => l.LookupType == "TypeofGoods").Select(l => new { l.EntityId, l.Name, l.LanguageId }).ToList();

                var customerTypes = customerTypeRepository.Query.Where(c => c.GroupType == "VisibilityGroup").ToList();

                foreach(var lan in languages)
                {
                foreach (var itempvg in customerTypes)
                    {
                        try
                        {
                            // Selects types linked to at least one product visible to this
                            // customer type; the query does not depend on the language, so it
                            // reruns for every language.
                            var typeofGroups = typeofGroupRepository.Query.Where(b => b.ProductLinks.Any(p => p.ProductDetail.ProductVisibilitys.Any(v => v.CustomerTypeId == itempvg.Id))).ToList();

                            List<JsonSlugData> jsonData = new List<JsonSlugData>();

                            foreach (var item in typeofGroups)
                            {
                                // A null or empty name becomes an empty string; a translation
                                // replaces it only when the translated name is non-empty.
                                string name = string.IsNullOrEmpty(item.TypeofGoodsName) ? string.Empty : item.TypeofGoodsName.Trim();

                                var display = languagedDescriptions.Where(x => x.EntityId == item.Id && x.LanguageId == lan.Id).FirstOrDefault();

                                if (display != null)
                                    name = string.IsNullOrEmpty(display.Name) ? name : display.Name;

                                // Each active slug adds its own entry, so a type with two active
                                // slugs yields two entries with the same display name, and a type
                                // with none adds nothing.
                                foreach (var slug in item.UrlLookups.Where(s => s.EntityName == eCommerce.Domain.Enums.UrlLookupEntityName.typeofgood.ToString() && s.IsActive))
                                {
                                    jsonData.Add(new JsonSlugData { display = name, Slug = slug.Slug.Trim() });
                                }
                            }

                            JavaScriptSerializer jsSerializer = GetJavaScriptSerializer();
                            string items = jsSerializer.Serialize(jsonData);

                            CommonUtils util = new CommonUtils(ECommerceConnectionString);
                            // Slashes are stripped from the code so it cannot form a subfolder,
                            // e.g. code "A/B" with language "en" gives typeofgood_AB_en.json.
                            util.WriteFile(path + "\\typeofgood_" + itempvg.Code.Replace("/", "") + "_" + lan.LanguageISOCode + ".json", items);
                        }
                        catch (Exception ex)
                        {
                            logger.Error("Type of Good json file error: " + ex.GetException());
                        }
                    }
                 }
            // Admin JSON
            try
            {

                // Keeps types with an active, for-sale product and a usable name; a name such as "
                // n/a " is dropped because the comparison uppercases and trims first.
                var typeofGroups = typeofGroupRepository.Query.Where(b => b.ProductLinks.Any(p => p.ProductDetail.ProductDetailActiveFlag == "Y" && p.ProductDetail.ProductDetailAvailableForSaleFlag == "Y")
                    && !string.IsNullOrEmpty(b.TypeofGoodsName) && b.TypeofGoodsName.ToUpper().Trim() != "N/A").ToList();

                List<JsonSlugData> jsonData = new List<JsonSlugData>();

                foreach (var item in typeofGroups)
                {
                    foreach (var slug in item.UrlLookups.Where(s => s.EntityName == eCommerce.Domain.Enums.UrlLookupEntityName.typeofgood.ToString() && s.IsActive))
                    {
                        // Admin entries always use the untranslated name.
                        jsonData.Add(new JsonSlugData { display = item.TypeofGoodsName.Trim(), Slug = slug.Slug.Trim() });
                    }
                }

                JavaScriptSerializer jsSerializer = GetJavaScriptSerializer();
                string items = jsSerializer.Serialize(jsonData);

                CommonUtils util = new CommonUtils(ECommerceConnectionString);

                // Swaps the last SearchJSON segment for AdminSearchJSON, e.g.
                // ...\Content\SearchJSON becomes ...\Content\AdminSearchJSON.
                int LastIndex = path.LastIndexOf("SearchJSON");
                string pathNew = path.Substring(0, LastIndex);
                pathNew += "AdminSearchJSON";
                if (!Directory.Exists(pathNew))
                    Directory.CreateDirectory(pathNew);

                pathNew += "\\typeofgood.json";

                util.WriteFile(pathNew, items);
            }
            catch (Exception ex)
            {
                logger.Error("Admin Type of Good json file error: " + ex.GetException());
            }
                
        }
        public JavaScriptSerializer GetJavaScriptSerializer()
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            // Raising the limit keeps serialization of large lists from failing against the
            // serializer's default maximum length.
            jsSerializer.MaxJsonLength = Int32.MaxValue;
            return jsSerializer;
        }
    }
}
