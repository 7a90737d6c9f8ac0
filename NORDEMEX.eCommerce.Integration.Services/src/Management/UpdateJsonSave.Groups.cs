/*
 * Builds JSON lookup files that pair product group display names with their URL slugs. For each
 * supported language and each customer type whose GroupType is "VisibilityGroup", it picks named
 * groups that link to a product visible to that customer type, uses the translated name where one
 * exists, and writes one file under Content/SearchJSON. It then writes a single untranslated
 * groups.json under a sibling AdminSearchJSON folder. When a group has more than one active group
 * URL lookup, each entry's display is prefixed with its type-of-goods name. Each file write has
 * its own try block, so one failed file is logged and the remaining files are still written.
 */
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class UpdateJsonSave : ManagementBase
    {
        public void GroupJSON(IGroupRepository groupRepository, ICustomerTypeRepository customerTypeRepository,
            ILanguageDescriptionRepository languageDescriptionRepository, ILanguageRepository languageRepository)
        {
            // The folder is created up front so every later WriteFile in the loops has an existing
            // directory to write into.
            var jsSearchPath = Path.Combine(sitePath, "Content", "SearchJSON");
            if (!Directory.Exists(jsSearchPath))
                Directory.CreateDirectory(jsSearchPath);

            // Group and type-of-goods translations are loaded into memory once and then searched
            // per group and language, instead of querying the repository inside the nested loops.
            var langId = languageDescriptionRepository.Query.Where(l => l.LookupType == "Group").Select(l => new { l.EntityId, l.Name, l.LanguageId }).ToList();

            var itempvgs = customerTypeRepository.Query.Where(c => c.GroupType == "VisibilityGroup").ToList();

            var supportedlanguages = languageRepository.Query.Where(l => l.Supported == true).Select(l => new { l.LanguageISOCode, l.Id }).ToList();

            var itempLng = languageDescriptionRepository.Query.Where(l => l.LookupType == "TypeofGoods").Select(l => new { l.EntityId, l.Name, l.LanguageId }).ToList();

            // One file is written per pair, so the file count is the number of supported languages
            // times the number of visibility-group customer types.
            foreach (var lan in supportedlanguages)
            {
                foreach (var itempvg in itempvgs)
                {
                    // The try block sits inside the inner loop, so a failure for one customer type
                    // and language is logged and the loop moves on to the next pair.
                    try
                    {
                        {
                            // A group qualifies if any of its product links has a visibility row
                            // for the current customer type, and its GroupName is not empty, so
                            // the trimmed fallback name below is never null.
                            var groups = groupRepository.Query.Where(b =>
                                !string.IsNullOrEmpty(b.GroupName) &&
                                b.ProductLinks.Any(pl => pl.ProductDetail.ProductVisibilitys.Any(
                                    v => v.CustomerTypeId == itempvg.Id)))
                                .ToList();
                            var returnList = new List<JsonSlugData>();

                            foreach (var item in groups)
                            {
                                var display = string.IsNullOrEmpty(item.GroupName) ? string.Empty : item.GroupName.Trim();

                                var langgroup =
                                    langId.Where(l => l.EntityId == item.Id && l.LanguageId == lan.Id)
                                        .FirstOrDefault();

                                if (langgroup != null)
                                {
                                    // The translation replaces the name only when it is non-empty,
                                    // so a blank translation leaves the trimmed GroupName in
                                    // place.
                                    display = string.IsNullOrEmpty(langgroup.Name) ? display : langgroup.Name;
                                }

                                foreach (var urlLookup in item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.group.ToString() && s.IsActive))
                                {
                                    // The active-lookup count is recomputed for every lookup.
                                    // Example: "Drills" with active lookups under types "Power"
                                    // and "Hand" yields "Power > Drills" and "Hand > Drills",
                                    // while a single lookup yields just "Drills".
                                    if (item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.group.ToString() && s.IsActive).Count() > 1)
                                    {
                                        var itempType = string.IsNullOrEmpty(urlLookup.TypeofGood.TypeofGoodsName) ? string.Empty : urlLookup.TypeofGood.TypeofGoodsName.Trim();
                                        // The type-of-goods name is translated the same way as the
                                        // group name, falling back to the trimmed TypeofGoodsName.
                                        var itemp = itempLng.Where(l => l.EntityId == urlLookup.TypeofGood.Id && l.LanguageId == lan.Id).FirstOrDefault();
                                        if (itemp != null)
                                        {
                                            itempType = string.IsNullOrEmpty(itemp.Name) ? itempType : itemp.Name;
                                        }

                                        var abc = new CommonClasses.JsonSlugData
                                        {
                                            display = string.Format(@"{0} > {1}", itempType, display),
                                            Slug = urlLookup.Slug.Trim()
                                        };
                                        returnList.Add(abc);
                                    }
                                    else
                                    {
                                        var abc = new CommonClasses.JsonSlugData
                                        {
                                            display = display,
                                            Slug = urlLookup.Slug.Trim()
                                        };
                                        returnList.Add(abc);
                                    }
                                }
                            }

                            var slugDataJson = GetJavaScriptSerializer().Serialize(returnList);
                            var commonUtils = new CommonUtils(ECommerceConnectionString);

                            // Slashes are stripped from the customer type code so it cannot add a
                            // folder level. For example, code "A/B" with ISO "en" gives
                            // groups_AB_en.json.
                            commonUtils.WriteFile(jsSearchPath + @"\groups_" + itempvg.Code.Replace("/", "") + "_" +
                                                   lan.LanguageISOCode + ".json", slugDataJson);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Group json file error: " + ex.GetException());
                    }

                }
            }


            try
            {
                // The admin list ignores visibility and instead requires a product with both flags
                // "Y". It also drops groups whose upper-cased, trimmed name is "N/A". The query is
                // enumerated directly, without ToList.
                var groups = groupRepository.Query.Where(b =>
                                !string.IsNullOrEmpty(b.GroupName) && b.GroupName.ToUpper().Trim() != "N/A" &&
                                b.ProductLinks.Any(pl => pl.ProductDetail.ProductDetailActiveFlag == "Y" && pl.ProductDetail.ProductDetailAvailableForSaleFlag == "Y"));
                var returnList = new List<JsonSlugData>();

                foreach (var item in groups)
                {
                    foreach (var urlLookup in item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.group.ToString() && s.IsActive))
                    {
                        if (item.UrlLookups.Where(s => s.EntityName == UrlLookupEntityName.group.ToString() && s.IsActive).Count() > 1)
                        {
                            // Unlike the per-language files, the admin prefix uses the raw
                            // TypeofGoodsName, which is not trimmed or translated.
                            var abc = new CommonClasses.JsonSlugData
                            {
                                display =
                                    string.Format(@"{0} > {1}", urlLookup.TypeofGood.TypeofGoodsName,
                                        item.GroupName.Trim()),

                                Slug = urlLookup.Slug.Trim()
                            };
                            returnList.Add(abc);
                        }
                        else
                        {
                            var abc = new CommonClasses.JsonSlugData
                            {
                                display = item.GroupName.Trim(),

                                Slug = urlLookup.Slug.Trim()
                            };
                            returnList.Add(abc);
                        }
                    }
                }

                var slugDataJson = GetJavaScriptSerializer().Serialize(returnList);
                var commonUtils = new CommonUtils(ECommerceConnectionString);
                // LastIndexOf finds the final "SearchJSON", so the Content/SearchJSON path becomes
                // Content/AdminSearchJSON even if the site path contains that text earlier.
                var endOfIndex = jsSearchPath.LastIndexOf("SearchJSON");

                var target = jsSearchPath.Substring(0, endOfIndex);
                target += "AdminSearchJSON";
                if (!System.IO.Directory.Exists(target))
                    System.IO.Directory.CreateDirectory(target);
                target += @"\groups.json";
                commonUtils.WriteFile(target, slugDataJson);
            }
            catch (Exception ex)
            {
                // A failure here is logged without affecting the per-language files already
                // written above.
                logger.Error("Admin Group json file error: " + ex.GetException());
            }
        }

    }
}
