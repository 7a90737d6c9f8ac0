/*
 * Builds the subgroup search JSON files. For each supported language and each "VisibilityGroup"
 * customer type, it picks the subgroups that have at least one active, for-sale product visible to
 * that type. Each active subgroup URL lookup of those subgroups becomes a display/slug pair, and
 * the pairs are written to one file under Content/SearchJSON. Display names use a language
 * description when a non-empty one exists and fall back to the trimmed base name otherwise. A
 * second pass writes one admin file, AdminSearchJSON/subgroups.json, with every named subgroup, no
 * visibility filter and no translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class UpdateJsonSave : ManagementBase
    {
        public void SubGroupJSON(ISubGroupRepository subgroupRepository, ICustomerTypeRepository customerTypeRepository, ILanguageDescriptionRepository languageDescriptionRepository, ILanguageRepository languageRepository)
        {
            // The folder is created before the loops because every per-language write targets it,
            // and the admin folder path is later derived from this string.
            var path = System.IO.Path.Combine(sitePath, "Content", "SearchJSON");
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            // Languages and all three description sets are loaded once into memory, so each
            // per-item lookup below is a LINQ to Objects scan and not a database query.
            var languages = languageRepository.Query.Where(l => l.Supported == true).Select(l => new { LanguageISOCode = l.LanguageISOCode, Id = l.Id }).ToList();
            var languageDes = languageDescriptionRepository.Query.Where(l => l.LookupType.Equals("SubGroup")).Select(l => new { EntityId = l.EntityId, Name = l.Name, LanguageId = l.LanguageId }).ToList();
            var customerTypes = customerTypeRepository.Query.Where(c => c.GroupType.Equals("VisibilityGroup")).ToList();

            // "Group" descriptions go into subGroupTypeLanguageDes and "TypeofGoods" descriptions
            // into groupTypeLanguageDes; the loop below uses them in that same crossed pairing.
            var subGroupTypeLanguageDes = languageDescriptionRepository.Query.Where(l => l.LookupType.Equals("Group")).Select(l => new { EntityId = l.EntityId, Name = l.Name, LanguageId = l.LanguageId }).ToList();
            var groupTypeLanguageDes = languageDescriptionRepository.Query.Where(l => l.LookupType.Equals("TypeofGoods")).Select(l => new { EntityId = l.EntityId, Name = l.Name, LanguageId = l.LanguageId }).ToList();
            foreach (var lan in languages)
            {
                foreach (var itempvg in customerTypes)
                {
                    // Each language and customer type pair has its own try, so a failure is logged
                    // and the loops go on to the next file.
                    try
                    {
                        // Names that are empty, or "N/A" in any case after trimming, are excluded;
                        // a subgroup passes only if some linked product is active, for sale and
                        // visible to this customer type.
                        var subSections = subgroupRepository.Query.Where(b => !string.IsNullOrEmpty(b.SubGroupName) && b.SubGroupName.ToUpper().Trim() != "N/A" && b.ProductLinks.Any(pl => pl.ProductDetail.ProductDetailActiveFlag == "Y" && pl.ProductDetail.ProductDetailAvailableForSaleFlag == "Y" && pl.ProductDetail.ProductVisibilitys.Any(v => v.CustomerTypeId == itempvg.Id))).ToList();
                        List<JsonSlugData> jsondata = new List<JsonSlugData>();
                        foreach (var item in subSections)
                        {
                            var itemName = string.IsNullOrEmpty(item.SubGroupName) ? string.Empty : item.SubGroupName.Trim();
                            // If duplicate descriptions exist, FirstOrDefault takes the first one,
                            // and an empty translated Name keeps the base name.
                            var itemNameLan = languageDes.Where(d => d.EntityId == item.Id && d.LanguageId == lan.Id).FirstOrDefault();
                            if (itemNameLan != null)
                                itemName = string.IsNullOrEmpty(itemNameLan.Name) ? itemName : itemNameLan.Name;

                            foreach (var item1 in item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.subgroup.ToString() && s.IsActive))
                            {
                                // When a subgroup has more than one active subgroup lookup, the
                                // bare name alone would repeat in the list, so the display gets
                                // the type of goods and group prepended, e.g. "Tools > Hand >
                                // Saws"; with exactly one lookup the name stands alone.
                                var itemname1 = item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.subgroup.ToString() && s.IsActive).Count();
                                if (itemname1 > 1)
                                {
                                    var groupName = string.IsNullOrEmpty(item1.Group.GroupName) ? string.Empty : item1.Group.GroupName.Trim();
                                    var groupNameLan = subGroupTypeLanguageDes.Where(d => d.EntityId == item1.Group.Id && d.LanguageId == lan.Id).FirstOrDefault();
                                    if (groupNameLan != null)
                                        groupName = string.IsNullOrEmpty(groupNameLan.Name) ? groupName : groupNameLan.Name;

                                    var typeofGoodsName = string.IsNullOrEmpty(item1.TypeofGood.TypeofGoodsName) ? string.Empty : item1.TypeofGood.TypeofGoodsName.Trim();
                                    var typeofGoodsNameLan = groupTypeLanguageDes.Where(d => d.EntityId == item1.TypeofGood.Id && d.LanguageId == lan.Id).FirstOrDefault();
                                    if (typeofGoodsNameLan != null)
                                        typeofGoodsName = string.IsNullOrEmpty(typeofGoodsNameLan.Name) ? typeofGoodsName : typeofGoodsNameLan.Name;

                                    jsondata.Add(new JsonSlugData() { display = typeofGoodsName +" > "+ groupName + " > " + itemName, Slug = item1.Slug.Trim() });
                                }
                                else
                                {
                                    jsondata.Add(new JsonSlugData() { display = itemName, Slug = item1.Slug.Trim() });
                                }
                            }
                        }
                        string json = GetJavaScriptSerializer().Serialize(jsondata);
                        var ew = new CommonUtils(ECommerceConnectionString);
                        // A customer type code "A/B" with language "en" gives
                        // subgroups_AB_en.json; slashes are removed so the code cannot split the
                        // path. A type with no matching subgroups still gets a file holding "[]".
                        ew.WriteFile(path + "\\" + "subgroups_" + itempvg.Code.Replace("/", "") + "_" + lan.LanguageISOCode + ".json", json);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Sub Group json file error: "+ ex.GetException());
                    }
                }
            }

            try
            {
                // This admin pass uses the same name filter but checks no product status or
                // visibility, so subgroups hidden from every customer type still appear.
                var subSections = subgroupRepository.Query.Where(b => !string.IsNullOrEmpty(b.SubGroupName) && b.SubGroupName.ToUpper().Trim() != "N/A").ToList();
                List<JsonSlugData> jsondata = new List<JsonSlugData>();
                foreach (var item in subSections)
                {
                    foreach (var item1 in item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.subgroup.ToString() && s.IsActive))
                    {
                        var itemname1 = item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.subgroup.ToString() && s.IsActive).Count();
                        if (itemname1 > 1)
                        {
                            // Here the names are raw: they are untranslated, only the slug is
                            // trimmed, and the subgroup name is read through the lookup's SubGroup
                            // rather than item.
                            jsondata.Add(new JsonSlugData() { display = item1.TypeofGood.TypeofGoodsName + " > " + item1.Group.GroupName + " > " + item1.SubGroup.SubGroupName, Slug = item1.Slug.Trim() });
                        }
                        else
                        {
                            jsondata.Add(new JsonSlugData() { display = item.SubGroupName.Trim(), Slug = item1.Slug.Trim() });
                        }
                    }
                }
                string json = GetJavaScriptSerializer().Serialize(jsondata);
                var ew = new CommonUtils(ECommerceConnectionString);
                // Cutting at the last "SearchJSON" and appending gives a sibling folder, e.g.
                // ...\Content\SearchJSON becomes ...\Content\AdminSearchJSON.
                var index = path.LastIndexOf("SearchJSON");
                var pathdifined = path.Substring(0, index);
                pathdifined += "AdminSearchJSON";
                if (!System.IO.Directory.Exists(pathdifined))
                    System.IO.Directory.CreateDirectory(pathdifined);
                pathdifined = pathdifined + "\\" + "subgroups.json";
                ew.WriteFile(pathdifined, json);
            }
            catch (Exception ex)
            {
                // Only the admin file is lost on this error; the per-language files were already
                // written above.
                logger.Error("Admin Sub Group json file error : " + ex.GetException());
            }
        }
    }
}
