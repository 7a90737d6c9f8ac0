/*
 * Deletes catalogue groups, subgroups and types of goods that have no product links, together with
 * their URL lookup rows, and then rebuilds the brand, group, subgroup, product and type-of-goods
 * JSON. DeleteAndUpdateJson is the entry point: it runs DeleteData and then UpdateAllJsons with
 * repositories the caller supplies, while the constructor builds its own configuration repository
 * on the base context. DeleteAndUpdateJson, DeleteData and UpdateAllJsons each catch exceptions,
 * log them and append a red HTML line to MessageLog instead of rethrowing.
 * SearchJsonProductDataConfiguration turns one configuration row into a search column choice and a
 * content length.
 */
#region

using System;
using System.Linq;
using System.Reflection;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;

#endregion

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class UpdateJsonSave : ManagementBase
    {
        /// <summary>
        /// Built in the constructor on the context from GetNORDEMEXDbContext. Inside
        /// DeleteAndUpdateJson and UpdateAllJsons, the parameter with the same name hides this
        /// property, so those methods use the caller's repository instead.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// The logger is named after the declaring type, found through reflection on the current
        /// method, so log entries carry this class's full name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Starts empty and is replaced in the constructor by the value GetSystemPhysicalPath reads
        /// through the configuration repository.
        /// </summary>
        private string sitePath = "";

        public UpdateJsonSave(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // The base class must be constructed first so that its connection string is available
            // when the context is created here.
            var useNORDEMEXDbContext = GetNORDEMEXDbContext();
            this.systemConfigurationRepository = new SystemConfigurationRepository(useNORDEMEXDbContext);
            // Needs systemConfigurationRepository to be assigned already, which is why it comes
            // after the previous line.
            sitePath = GetSystemPhysicalPath(systemConfigurationRepository);
        }

        /// <summary>
        /// Deletes the data and json.
        /// </summary>
        /// <param name="productDetailRepository">The product detail repository.</param>
        /// <param name="groupRepository">The group repository.</param>
        /// <param name="subgroupRepository">The subgroup repository.</param>
        /// <param name="typeofGoodsRepository">The typeof goods repository.</param>
        /// <param name="urlLookupRepository">The URL lookup repository.</param>
        public void DeleteAndUpdateJson(IProductDetailRepository productDetailRepository,
            IGroupRepository groupRepository, IGroupSortOrderRepository groupSortOrderRepository, ISubGroupRepository subgroupRepository,
            ISubGroupSortOrderRepository subGroupSortOrderRepository,
                        ITypeofGoodsRepository typeofGoodsRepository, IBrandRepository brandRepository, IUrlLookupRepository urlLookupRepository,
                                            IGroupFilterTypeRepository groupFilterTypeRepository, ICustomerTypeRepository customerTypeRepository, ILanguageDescriptionRepository languageDescriptionRepository,
                                            ILanguageRepository languageRepository, IProductLinkRepository productLinkRepository, IProductBuildOptionRepository productBuildOptionRepository,
                                            ISystemConfigurationRepository systemConfigurationRepository, ISEODetailsRepository seoDetailsRepository)
        {
            // DeleteData and UpdateAllJsons each catch their own exceptions, so a failed cleanup
            // still lets the JSON rebuild run afterwards.
            try
            {
                DeleteData(productDetailRepository,
            groupRepository, groupSortOrderRepository, subgroupRepository,
            subGroupSortOrderRepository,
                        typeofGoodsRepository, urlLookupRepository,
                                            groupFilterTypeRepository, languageDescriptionRepository, seoDetailsRepository);

                // Runs after the deletions so the rebuilt JSON no longer includes the groups,
                // subgroups and types of goods that were removed.
                UpdateAllJsons(productDetailRepository,
           groupRepository, subgroupRepository, brandRepository, customerTypeRepository,
           typeofGoodsRepository, languageDescriptionRepository, languageRepository, productLinkRepository, urlLookupRepository, productBuildOptionRepository, systemConfigurationRepository
           );
            }
            catch (Exception e)
            {
                // GetException is applied before logging, and the same result goes to both the log
                // and MessageLog.
                var ex = e.GetException();
                logger.Error(ex);
                // The message is HTML, a red bold line, so MessageLog is meant to be shown as
                // markup rather than as plain text.
                MessageLog.AppendLine($"<b style='color: red;'> DeleteAndUpdateJson : {ex}</b>");
            }
        }

        /// <summary>
        /// Deletes the data.
        /// </summary>
        /// <param name="productDetailRepository">The product detail repository.</param>
        /// <param name="groupRepository">The group repository.</param>
        /// <param name="subgroupRepository">The subgroup repository.</param>
        /// <param name="typeofGoodsRepository">The typeof goods repository.</param>
        /// <param name="urlLookupRepository">The URL lookup repository.</param>
        public void DeleteData(IProductDetailRepository productDetailRepository,
            IGroupRepository groupRepository, IGroupSortOrderRepository groupSortOrderRepository, ISubGroupRepository subgroupRepository,
            ISubGroupSortOrderRepository subGroupSortOrderRepository,
            ITypeofGoodsRepository typeofGoodsRepository, IUrlLookupRepository urlLookupRepository,
            IGroupFilterTypeRepository groupFilterTypeRepository, ILanguageDescriptionRepository languageDescriptionRepository, ISEODetailsRepository seoDetailsRepository)
        {
            // One try wraps all three passes, so an exception in the group pass skips the subgroup
            // and type-of-goods passes. The catch does not undo lookup deletions that were already
            // saved.
            try
            {
                // A group is a candidate only when it has no product links, no associations in
                // either direction and no filter types. ToList loads the candidates before any
                // Delete call, so the loop walks a fixed list rather than a query over rows being
                // removed.
                var groupsLst = groupRepository.Query.Where(s => !s.ProductLinks.Any() && !s.FromGroupAssociations.Any() && !s.ToGroupAssociations.Any() && !s.GroupFilterTypes.Any()).ToList();
                if (groupsLst.Any())
                {
                    groupsLst.ForEach(aid =>
                    {
                        // The lookup and group ids are compared as strings, and only rows whose
                        // EntityName is exactly "Group" are matched.
                        var urlLookups = urlLookupRepository.Query.Where(s => s.EntityName == "Group" && s.EntityId.ToString() == aid.Id.ToString()).ToList();
                        if (urlLookups.Any())
                        {
                            foreach (var urlLookup in urlLookups)
                                urlLookupRepository.Delete(urlLookup);
                            // Lookup deletions are saved once for each group, before the group
                            // itself is deleted.
                            urlLookupRepository.SaveChanges();
                        }

                        groupRepository.Delete(aid);

                    });
                        // The group deletions are saved together after the loop, so a failure here
                        // leaves the lookup deletions saved but the groups still in place.
                        groupRepository.SaveChanges();
                }

                // Subgroups are tested only for product links. This pass runs after the group
                // deletions have been saved.
                var subGroupLst = subgroupRepository.Query.Where(s => !s.ProductLinks.Any()).ToList();
                if (subGroupLst.Any())
                {
                    subGroupLst.ForEach(aig =>
                    {
                        // Same string comparison as for groups, with the entity name "SubGroup".
                        var urlLookups = urlLookupRepository.Query.Where(s => s.EntityName == "SubGroup" && s.EntityId.ToString() == aig.Id.ToString()).ToList();
                        if (urlLookups.Any())
                        {
                            foreach (var urlLookup in urlLookups)
                                urlLookupRepository.Delete(urlLookup);
                            urlLookupRepository.SaveChanges();
                        }

                        subgroupRepository.Delete(aig);
                    });
                        // All subgroup deletions are saved together, once every subgroup's lookups
                        // have been removed.
                        subgroupRepository.SaveChanges();
                }
                // Types of goods are also tested only for product links. This pass is the last of
                // the three.
                var typeofGrpLst = typeofGoodsRepository.Query.Where(s => !s.ProductLinks.Any()).ToList();
                if (typeofGrpLst.Any())
                {
                    typeofGrpLst.ForEach(aij =>
                    {
                        // The entity name must match "TypeofGood" exactly for a lookup row to be
                        // removed with its type of goods.
                        var urlLookups = urlLookupRepository.Query.Where(s => s.EntityName == "TypeofGood" && s.EntityId.ToString() == aij.Id.ToString()).ToList();
                        if (urlLookups.Any())
                        {
                            urlLookups.ForEach(urlLookup =>
                            {
                                urlLookupRepository.Delete(urlLookup);
                            });
                            urlLookupRepository.SaveChanges();
                        }

                        typeofGoodsRepository.Delete(aij);

                    });
                        // All type-of-goods deletions are saved in one call after the loop.
                        typeofGoodsRepository.SaveChanges();
                }
            }
            catch (Exception e)
            {
                var ex = e.GetException();
                logger.Error(ex);
                MessageLog.AppendLine($"<b style='color: red;'> DeleteData : {ex}</b>");
            }
        }

        /// <summary>
        /// Updates all jsons.
        /// </summary>
        /// <param name="productDetailRepository">The product detail repository.</param>
        /// <param name="groupRepository">The group repository.</param>
        /// <param name="subgroupRepository">The subgroup repository.</param>
        /// <param name="typeofGroupRepository">The typeof group repository.</param>
        public void UpdateAllJsons(IProductDetailRepository productDetailRepository, IGroupRepository groupRepository,
                                    ISubGroupRepository subgroupRepository, IBrandRepository brandRepository, ICustomerTypeRepository customerTypeRepository,
                                    ITypeofGoodsRepository typeofGroupRepository, ILanguageDescriptionRepository languageDescriptionRepository,
                                    ILanguageRepository languageRepository, IProductLinkRepository productLinkRepository, IUrlLookupRepository urlLookupRepository,
                                    IProductBuildOptionRepository productBuildOptionRepository, ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Builds the brand, group, subgroup, product and type-of-goods JSON in that order. An
            // exception that escapes any one of them skips the builders after it.
            try
            {
                BrandJSON(brandRepository, customerTypeRepository, languageDescriptionRepository, languageRepository);

                GroupJSON(groupRepository, customerTypeRepository, languageDescriptionRepository, languageRepository);

                SubGroupJSON(subgroupRepository, customerTypeRepository, languageDescriptionRepository, languageRepository);

                // Only the product builder receives the product link, URL lookup, build option and
                // configuration repositories.
                ProductJSON(productDetailRepository, customerTypeRepository, languageDescriptionRepository, languageRepository,
                            productLinkRepository, urlLookupRepository, productBuildOptionRepository, systemConfigurationRepository);

                TypeofGoodJSON(typeofGroupRepository, customerTypeRepository, languageDescriptionRepository, languageRepository);
            }
            catch (Exception e)
            {
                var ex = e.GetException();
                logger.Error(ex);
                MessageLog.AppendLine($"<b style='color: red;'> UpdateAllJsons : {ex}</b>");
            }
        }

        /// <summary>
        /// Returns a new SearchJsonProductData whose fields stay as constructed when no matching
        /// configuration row exists or when its columns are empty.
        /// </summary>
        private static CommonClasses.SearchJsonProductData SearchJsonProductDataConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            var systemConfigObj = new CommonClasses.SearchJsonProductData();
            // Takes the first row of type "DisplaySearchJson" under main category "System" and
            // subcategory "Search". Any further matching rows are ignored.
            var searchjsonconfig = systemConfigurationRepository.Query.Where(x => x.SystemConfigType == "DisplaySearchJson" && x.MainCategory == "System" && x.SubCategory == "Search").FirstOrDefault();
            int length = 100;
            if (searchjsonconfig != null)
            {
                // If Column6 is empty, the column keeps the value the new object started with, and
                // that value decides the AllThree check further down.
                if (!string.IsNullOrEmpty(searchjsonconfig.SystemConfigColumn6))
                {
                    // Matching ignores case and surrounding spaces. Any value not listed below,
                    // including a misspelt one, selects AllThree.
                    switch (searchjsonconfig.SystemConfigColumn6.ToLower().Trim())
                    {
                        case "productdetailcode":
                            systemConfigObj.SearchJsonProductColumn = SearchJsonProductColumn.ProductDetailCode;
                            break;
                        case "productdetailname":
                            systemConfigObj.SearchJsonProductColumn = SearchJsonProductColumn.ProductDetailName;
                            break;
                        case "gtinnumber":
                            systemConfigObj.SearchJsonProductColumn = SearchJsonProductColumn.GtinNumber;
                            break;
                        case "productdetailcodeandproductdetailname":
                            systemConfigObj.SearchJsonProductColumn = SearchJsonProductColumn.ProductDetailCodeAndProductDetailName;
                            break;
                        default:
                            systemConfigObj.SearchJsonProductColumn = SearchJsonProductColumn.AllThree;
                            break;
                    }
                }
                if (!string.IsNullOrEmpty(searchjsonconfig.SystemConfigColumn7))
                {
                    // The content length only applies when the column resolved to AllThree. For
                    // the other columns, Column7 is ignored.
                    if (systemConfigObj.SearchJsonProductColumn == SearchJsonProductColumn.AllThree)
                    {
                        // TryParse always overwrites length and sets it to 0 when parsing fails.
                        // With "250", DisplayContentLength becomes 250. With "abc", "0" or "-5",
                        // length is not positive, so DisplayContentLength keeps its constructed
                        // value.
                        int.TryParse(searchjsonconfig.SystemConfigColumn7, out length);
                        if (length > 0)
                            systemConfigObj.DisplayContentLength = length;
                    }
                }
            }
            // Callers get a fully built object even when no configuration row is found, so they do
            // not have to check for null.
            return systemConfigObj;
        }
    }
}
