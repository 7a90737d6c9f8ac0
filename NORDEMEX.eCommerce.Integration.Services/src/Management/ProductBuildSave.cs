/*
 * Saves one incoming product-build row. The row links a product detail to a build named after its
 * generic item code, places the product as an option in a named option group, and tags it with a
 * matching filter value. SaveProductBuildDetails drives the flow. It validates the product and
 * prunes stale options of the same group, using the whole batch list to spare codes still to come.
 * Then it either strips an inactive product from the build or finds or creates the build, option
 * group, option and filter item through the private helpers. Each step saves at once, and a
 * SaveResult whose bContinue gates later steps reports progress, alongside HTML lines appended to
 * the caller's msgLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using System.Reflection;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using log4net;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// This class is used to save ProductBuild Details coming from DAX
    /// </summary>
    internal class ProductBuildSave : ManagementBase
    {
        /// <summary>
        /// One logger named after the declaring type, shared by every method here. Each error is
        /// written both to it and, as a red HTML fragment, to the caller's msgLog.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eCommerceConnectionString"></param>
        public ProductBuildSave(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Reflection looks up a non-public instance field "_sqlConnectionString" on whatever
            // Membership provider is configured and overwrites it. Later membership calls in the
            // process then use the eCommerce connection string. If the provider type has no such
            // field, GetField returns null and the step is skipped.
            FieldInfo _fieldInfoMemberShip = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (_fieldInfoMemberShip != null)
            {
                _fieldInfoMemberShip.SetValue(Membership.Provider, eCommerceConnectionString);
            }

            // The same redirection is applied to the configured Roles provider. It too is skipped
            // when the field is absent.
            FieldInfo _fieldInfoRoles = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (_fieldInfoRoles != null)
            {
                _fieldInfoRoles.SetValue(Roles.Provider, eCommerceConnectionString);
            }

        }
        /// <summary>
        /// To save single product build details from DAX
        /// </summary>
        /// <param name="managementProductBuild"></param>
        /// <param name="productDetailRepository"></param>
        /// <param name="productBuildRepository"></param>
        /// <param name="productBuildOptionGroupRepository"></param>
        /// <param name="productBuildOptionRepository"></param>
        /// <param name="productBuildOptionsSettingRepository"></param>
        /// <param name="filterTypeRepository"></param>
        /// <param name="filterItemRepository"></param>
        /// <param name="productFilterItemRepository"></param>
        /// <param name="groupRepository"></param>
        /// <param name="groupFilterTypeRepository"></param>
        /// <param name="msgLog"></param>
        /// <param name="managementProductBuildList"></param>
        /// <returns></returns>
        public CommonClasses.SaveResult SaveProductBuildDetails(CommonClasses.ManagementProductBuild managementProductBuild, IProductDetailRepository productDetailRepository,
                                                    IProductBuildRepository productBuildRepository, IProductBuildOptionGroupRepository productBuildOptionGroupRepository,
                                                    IProductBuildOptionRepository productBuildOptionRepository,
                                                    IProductBuildOptionsSettingRepository productBuildOptionsSettingRepository,
                                                    IFilterTypeRepository filterTypeRepository,
                                                    IFilterItemRepository filterItemRepository,
                                                    IProductFilterItemRepository productFilterItemRepository,
                                                    IGroupRepository groupRepository,
                                                    IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog, List<CommonClasses.ManagementProductBuild> managementProductBuildList)
        {
            // Starts optimistic with bContinue true. bAddedValue and bUpdatedValue are set later
            // when a build or option is created or changed, so one row can report both.
            CommonClasses.SaveResult SaveResult = new CommonClasses.SaveResult() { bContinue = true, bAddedValue = false, bUpdatedValue = false };
            try
            {
                // Both codes are required, because together they identify the product detail and
                // the build. An empty value stops this row before any database work.
                if (string.IsNullOrEmpty(managementProductBuild.GenericItemCode) || string.IsNullOrEmpty(managementProductBuild.EcomProductCode))
                {
                    msgLog += "<b style='color: red;'>GenericItemCode OR EcomProductCode is empty</b><br>";
                    logger.Error("GenericItemCode OR EcomProductCode is empty");
                    SaveResult.bContinue = false;
                    return SaveResult;
                }

                #region validate the product detail
                // Matches case-insensitively after trimming, so " ab12 " matches "AB12". Products
                // with an empty detail code, no generic, or an empty generic code are filtered out
                // first, which keeps ToLower from running on null.
                ProductDetail productDetail = productDetailRepository.Query.FirstOrDefault(pd => !string.IsNullOrEmpty(pd.ProductDetailCode) && pd.ProductGeneric != null && !string.IsNullOrEmpty(pd.ProductGeneric.ProductGenericCode)
                    && pd.ProductDetailCode.ToLower().Trim() == managementProductBuild.EcomProductCode.ToLower().Trim()
                    && pd.ProductGeneric.ProductGenericCode.ToLower().Trim() == managementProductBuild.GenericItemCode.ToLower().Trim());
                if (productDetail == null)
                {
                    msgLog += "<b style='color: red;'>No product " + managementProductBuild.EcomProductCode + " found with GenericItemCode : " + managementProductBuild.GenericItemCode + "</b><br>";
                    logger.Error("No product " + managementProductBuild.EcomProductCode + " found with GenericItemCode : " + managementProductBuild.GenericItemCode);
                    SaveResult.bContinue = false;
                    return SaveResult;
                }
                #endregion

                // A build is identified by a BuildName equal to the generic item code, so all rows
                // sharing a generic code feed one build.
                ProductBuild productBuild = productBuildRepository.Query.FirstOrDefault(pb => pb.BuildName == managementProductBuild.GenericItemCode);

                if (productBuild != null)
                {
                    // Pruning may delete the build itself once its last option group is gone.
                    DeleteProductBuilOptions(managementProductBuild, productBuildRepository, productBuildOptionGroupRepository, productBuildOptionRepository, productBuildOptionsSettingRepository, productBuild, managementProductBuildList, ref msgLog);
                    int prunedBuildId = productBuild.Id;
                    // The build is re-read by id so that a build deleted during pruning comes back
                    // as null. It is then recreated below, or the inactive path returns early.
                    productBuild = productBuildRepository.Query.FirstOrDefault(pb => pb.Id == prunedBuildId);
                }
                // Check if Product is Disabled at either end
                if (productDetail.ProductDetailActiveFlag == "N")
                {
                    // An inactive product with no build has nothing to remove. The result returns
                    // untouched, with bContinue still true and no flags set.
                    if (productBuild == null) return SaveResult;
                    // Inactive products are removed from build configuration instead of being
                    // saved. The helper's result, with its flags, becomes this row's result.
                    return DeleteProductBuildConfiguration(managementProductBuild, productBuildRepository, productBuildOptionGroupRepository, productBuildOptionRepository, productBuildOptionsSettingRepository, ref msgLog, SaveResult, productDetail, productBuild);
                }

                #region save product build
                if (productBuild == null)
                {
                    // Flagged before the save, so an exception in SaveChanges leaves bAddedValue
                    // true while the catch sets bContinue false.
                    SaveResult.bAddedValue = true;

                    productBuild = new ProductBuild
                    {
                        BuildName = managementProductBuild.GenericItemCode,
                        DateTimeStamp = DateTime.Now,
                        BOIdentity = 0
                    };
                    // Only the timestamp of an existing build changes. Its name already equals the
                    // generic code.
                    productBuildRepository.Add(productBuild);
                }
                else
                {
                    productBuild.DateTimeStamp = DateTime.Now;

                    SaveResult.bUpdatedValue = true;
                }

                // Saving here gives a new build its database Id, which the product link and the
                // option group lookups below depend on.
                productBuildRepository.SaveChanges();
                #endregion

                #region update BuildId and BuildCode to productDetail
                // The product is re-read after the earlier deletes and saves. The else branch
                // fires only if it no longer matches at this point.
                productDetail = productDetailRepository.Query.FirstOrDefault(pd => !string.IsNullOrEmpty(pd.ProductDetailCode) && pd.ProductGeneric != null && !string.IsNullOrEmpty(pd.ProductGeneric.ProductGenericCode)
                    && pd.ProductDetailCode.ToLower().Trim() == managementProductBuild.EcomProductCode.ToLower().Trim()
                    && pd.ProductGeneric.ProductGenericCode.ToLower().Trim() == managementProductBuild.GenericItemCode.ToLower().Trim());
                if (productDetail != null)
                {
                    // Both the foreign key and the navigation property are set, so the product
                    // points at this build.
                    productDetail.BuildId = productBuild.Id;
                    productDetail.ProductBuild = productBuild;
                    productDetailRepository.SaveChanges();
                }
                else
                {
                    msgLog += "<b style='color: red;'>No product " + managementProductBuild.EcomProductCode + " found with GenericItemCode : " + managementProductBuild.GenericItemCode + "</b><br>";
                    logger.Error("No product " + managementProductBuild.EcomProductCode + " found with GenericItemCode : " + managementProductBuild.GenericItemCode);
                    SaveResult.bContinue = false;
                    return SaveResult;
                }
                #endregion

                // For PBItemType "M" the row ends here. The product is linked to the build, but no
                // option group, option or filter value is written.
                if(managementProductBuild.PBItemType == "M")
                {
                    SaveResult.bContinue = true;
                    return SaveResult;
                }

                #region save product build option group
                // Groups are ordered by descending SortOrder, so the first one holds the highest
                // value.
                IList<ProductBuildOptionGroup> allExistingOptionGroups = productBuildOptionGroupRepository.Query.Where(pb => pb.BuildId == productBuild.Id).OrderByDescending(pb => pb.SortOrder).ToList();

                ProductBuildOptionGroup productBuildOptionGroup = null;
                int groupSorting = 0;
                // The next group position is one past the highest. Existing groups at 1 and 3 give
                // 4, and an empty build starts at 1. The value only matters when the helper has to
                // create the group.
                if (allExistingOptionGroups.Count() == 0) groupSorting = 1; else groupSorting = allExistingOptionGroups.First().SortOrder + 1;
                productBuildOptionGroup = SaveProductBuildOptionGroup(productBuildOptionGroupRepository, managementProductBuild.PBOptGroup, productBuild.Id, groupSorting,
                    ref msgLog);
                // A null group means the helper caught an exception. The option and filter steps
                // are then skipped, but the empty-group cleanup further down still runs.
                if (productBuildOptionGroup == null) SaveResult.bContinue = false;
                #endregion

                #region save product build options
                if (SaveResult.bContinue)
                {
                    // Ids of every option group of type "P" in this build. The option helper
                    // searches them so that a product already placed in another group of this
                    // build is moved rather than added twice.
                    List<int> allProductOptionGroups = productBuildOptionGroupRepository.Query.Where(pb => pb.BuildId == productBuild.Id && pb.LookupType == "P").OrderByDescending(pb => pb.SortOrder).Select(s => s.Id).ToList();
                    int PBOptSorting = 0;
                    IList<ProductBuildOption> allExistingOptions = productBuildOptionRepository.Query.Where(po => po.OptionGroupId == productBuildOptionGroup.Id).OrderByDescending(po => po.SortOrder).ToList();
                    // Same rule as for groups: one past the highest SortOrder in the chosen group,
                    // or 1 if it is empty. It is used only when a new option is created.
                    if (allExistingOptions.Count() == 0) PBOptSorting = 1; else PBOptSorting = allExistingOptions.First().SortOrder + 1;
                    // The helper sets bAddedValue or bUpdatedValue on SaveResult through the ref.
                    // Its return value replaces bContinue.
                    SaveResult.bContinue = SaveProductBuildOptions(productBuildOptionRepository, managementProductBuild.PBOptCode, productBuildOptionGroup.Id, PBOptSorting, productDetail, allProductOptionGroups, ref SaveResult, ref msgLog);
                }
                #endregion

                #region save product build filter item
                if (SaveResult.bContinue)
                {
                    // The filter type is keyed by the option group's name and the filter item by
                    // the product's name. A product in group "Colour" named "Red" is thus tagged
                    // Colour = Red.
                    FilterItem productbuildFilterItem = SaveProductBuildFilterItem(filterTypeRepository, filterItemRepository, productBuildOptionGroup.OptionGroupName, productDetail.ProductDetailName, ref msgLog);
                    if (productbuildFilterItem != null && !string.IsNullOrEmpty(productbuildFilterItem.FilterItemDesc))
                    {
                        // ProductSave is created on this instance's connection string and does the
                        // actual linking of the product to the filter value. Its boolean result
                        // becomes bContinue.
                        ProductSave pManagementBase = new ProductSave(this.ECommerceConnectionString, false);
                        SaveResult.bContinue = pManagementBase.InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, productbuildFilterItem.FilterType.FilterTypeDesc.Trim(), productbuildFilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        // Reached when the helper hit an exception or the product name gave an
                        // empty filter description. The row is marked as failed.
                        SaveResult.bContinue = false;
                        msgLog += "<b style='color: red;'>FilterItem is null for ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("FilterItem is null for ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                    }
                }
                #endregion

                // Delete Product Group if empty
                List<ProductBuildOptionGroup> empty = productBuildOptionGroupRepository.Query.Where(g => g.BuildId == productBuild.Id && g.LookupType.ToString() == "P" && !g.ProductBuildOptions.Any()).ToList();
                // Removes every "P" group of this build that has no options left, for example one
                // emptied when an option moved to another group. This runs whatever bContinue
                // holds here, but not after an early return or an exception.
                foreach (ProductBuildOptionGroup pbog in empty)
                {
                    productBuildOptionGroupRepository.Delete(pbog);
                    // Each deletion is saved on its own before the message is added. A failure on
                    // a later group therefore leaves the earlier deletions in place.
                    productBuildOptionGroupRepository.SaveChanges();
                    msgLog += "<b style='color: #1e77b7;'>The build options does not exists in " + pbog.OptionGroupName + " so it has been removed from build: " + managementProductBuild.GenericItemCode + "</b><br>";
                }

            }
            catch (Exception ex4)
            {
                // Any exception stops the row with bContinue false. Changes committed by earlier
                // SaveChanges calls in this method are not rolled back here.
                SaveResult.bContinue = false;
                msgLog += "<b style='color: red;'>SaveProductBuildDetails : GenericItemCode : " + managementProductBuild.GenericItemCode + " : " + ex4.ToString() + "</b><br>";
                logger.Error("SaveProductBuildDetails : GenericItemCode : " + managementProductBuild.GenericItemCode + " : " + ex4.ToString());
            }

            return SaveResult;
        }

        /// <summary>
        /// Removes options of the incoming group that the current batch no longer lists for this
        /// build. It then drops the group and the build if they end up empty.
        /// </summary>
        private static void DeleteProductBuilOptions(CommonClasses.ManagementProductBuild managementProductBuild, IProductBuildRepository productBuildRepository, IProductBuildOptionGroupRepository productBuildOptionGroupRepository, IProductBuildOptionRepository productBuildOptionRepository, IProductBuildOptionsSettingRepository productBuildOptionsSettingRepository, ProductBuild productBuild, List<CommonClasses.ManagementProductBuild> managementProductBuildList, ref string msgLog)
        {
            // Check if already all records are in build or not. Compare with option codes for specific build and PBOptGroup
            List<ProductBuildOption> deletingOptions = productBuildOptionRepository.Query.Where(g => g.ProductBuildOptionGroup != null && g.ProductBuildOptionGroup.BuildId == productBuild.Id
            && !string.IsNullOrEmpty(managementProductBuild.PBOptGroup) && !string.IsNullOrEmpty(managementProductBuild.PBOptCode)
            && g.ProductBuildOptionGroup.OptionGroupName.ToLower().Trim() == managementProductBuild.PBOptGroup.ToLower().Trim()
            && g.Code.ToLower().Trim() != managementProductBuild.PBOptCode.ToLower().Trim()).ToList();


            // An option survives if its code appears, by exact string match, as PBOptCode on any
            // batch row whose GenericItemCode equals this build's name. Suppose build "G1", group
            // "Colour", holds A, B and C, the incoming row is A and the batch also has C for "G1".
            // Then only B is deleted. If PBOptGroup or PBOptCode is empty, the query above selects
            // nothing.
            deletingOptions = deletingOptions.Where(p => (!managementProductBuildList.Where(u => u.GenericItemCode == productBuild.BuildName).Select(f => f.PBOptCode).Contains(p.Code))).ToList();



            foreach (ProductBuildOption op in deletingOptions)
            {
                // An option's settings are deleted and saved before the option itself, so no
                // setting is left pointing at a removed option.
                foreach (ProductBuildOptionsSetting pbos in op.ProductBuildOptionsSettings)
                    productBuildOptionsSettingRepository.Delete(pbos);
                productBuildOptionsSettingRepository.SaveChanges();
                productBuildOptionRepository.Delete(op);
                productBuildOptionRepository.SaveChanges();
                msgLog += "<b style='color: #1e77b7;'>The build option " + op.Code + " has been removed from build: " + managementProductBuild.GenericItemCode + "</b><br>";
            }
            // Delete Product Group if empty
            if (deletingOptions.Any())
            {
                // Only a group with this exact name that now has no options is deleted, and only
                // when something was removed in this call.
                productBuildOptionGroupRepository.Query.Where(a => a.BuildId == productBuild.Id && a.OptionGroupName == managementProductBuild.PBOptGroup && !a.ProductBuildOptions.Any())
                    .ToList().ForEach(productBuildOptionGroupRepository.Delete);
                productBuildOptionGroupRepository.SaveChanges();

                // The build is deleted once it has no option groups at all. The caller re-reads it
                // by id for this reason.
                productBuildRepository.Query.Where(a => a.Id == productBuild.Id && !a.ProductBuildOptionGroups.Any())
                    .ToList().ForEach(productBuildRepository.Delete);
                productBuildRepository.SaveChanges();
            }
        }

        /// <summary>
        /// Removes an inactive product from build configuration and returns the SaveResult it was
        /// given, possibly with flags updated.
        /// </summary>
        private static CommonClasses.SaveResult DeleteProductBuildConfiguration
            (CommonClasses.ManagementProductBuild managementProductBuild, IProductBuildRepository productBuildRepository, 
            IProductBuildOptionGroupRepository productBuildOptionGroupRepository, IProductBuildOptionRepository productBuildOptionRepository, 
            IProductBuildOptionsSettingRepository productBuildOptionsSettingRepository, ref string msgLog, 
            CommonClasses.SaveResult SaveResult, ProductDetail productDetail, ProductBuild productBuild)
        {
            // Selects every option whose EntityId is this product, whatever the build or group.
            // Their settings go first, as in pruning.
            List<ProductBuildOption> deletingOptions = productBuildOptionRepository.Query.Where(g => g.EntityId == productDetail.Id).ToList();
            foreach (ProductBuildOption op in deletingOptions)
            {
                foreach (ProductBuildOptionsSetting pbos in op.ProductBuildOptionsSettings)
                    productBuildOptionsSettingRepository.Delete(pbos);
                productBuildOptionsSettingRepository.SaveChanges();
                productBuildOptionRepository.Delete(op);
                productBuildOptionRepository.SaveChanges();
            }
            // Delete Product Group if empty
            if (deletingOptions.Any())
            {
                // Unlike pruning, any option group of this build that is now empty is deleted, not
                // only the incoming group name.
                productBuildOptionGroupRepository.Query.Where(a => a.BuildId == productBuild.Id && !a.ProductBuildOptions.Any())
                    .ToList().ForEach(productBuildOptionGroupRepository.Delete);
                productBuildOptionGroupRepository.SaveChanges();

                productBuildRepository.Query.Where(a => a.Id == productBuild.Id && !a.ProductBuildOptionGroups.Any())
                    .ToList().ForEach(productBuildRepository.Delete);
                productBuildRepository.SaveChanges();
                // The message and flags are set only when at least one option was deleted.
                // Otherwise the result goes back exactly as the caller passed it.
                msgLog += "<b style='color: #1e77b7;'>The Product " + managementProductBuild.EcomProductCode + " is not active so it is removed from this build configuration : " + managementProductBuild.GenericItemCode + "</b><br>";
                SaveResult.bContinue = true;
                SaveResult.bUpdatedValue = true;
            }
            return SaveResult;
        }
        /// <summary>
        /// Creates or updates the build option for one product and returns false only when an
        /// exception is caught. The flags are reported through the ref SaveResult.
        /// </summary>
        private bool SaveProductBuildOptions(IProductBuildOptionRepository productBuildOptionRepository, string PBOptCode, int optionGroupId,
            int optionSortOrder, ProductDetail productDetail, List<int> allProductOptionGroups, ref CommonClasses.SaveResult SaveResult, ref string msgLog)
        {
            try
            {
                // Looks for an option for this product in any "P" group of the build. An option
                // found elsewhere is thus reassigned to the target group below, not duplicated.
                ProductBuildOption productBuildOption = productBuildOptionRepository.Query.FirstOrDefault(po => po.EntityId == productDetail.Id && 
                allProductOptionGroups.Any(go => go == po.OptionGroupId));

                #region save product build option
                if (productBuildOption == null)
                {
                    // New options are priced 0, included in the price, visible by default, and
                    // placed at the given SortOrder.
                    productBuildOption = new ProductBuildOption
                    {
                        Code = PBOptCode,
                        Description = productDetail.ProductDetailName,
                        EntityId = productDetail.Id,
                        IsPriceIncluded = true,
                        IsVisibleByDefault = true,

                        MediaId = 0,
                        OptionGroupId = optionGroupId,
                        Price = 0,
                        DateTimeStamp = DateTime.Now,
                        BOIdentity = 0,
                        SortOrder = optionSortOrder
                    };
                    productBuildOptionRepository.Add(productBuildOption);
                    productBuildOptionRepository.SaveChanges();
                    SaveResult.bAddedValue = true;
                }
                else
                {
                    // On update only Code, group and Description change. Price, visibility and
                    // SortOrder keep their old values, so optionSortOrder is ignored here.
                    productBuildOption.Code = PBOptCode;
                    productBuildOption.OptionGroupId = optionGroupId;
                    productBuildOption.Description = productDetail.ProductDetailName;
                    productBuildOptionRepository.SaveChanges();
                    SaveResult.bUpdatedValue = true;
                }
                #endregion
                return true;
            }
            catch (Exception ex3)
            {
                // Only the exception message is logged here, unlike the full exception text in
                // SaveProductBuildDetails.
                msgLog += "<b style='color: red;'>SaveProductBuildOptions : PBOptCode : " + PBOptCode + " Error : " + ex3.Message + "</b><br>";
                logger.Error("SaveProductBuildOptions : PBOptCode : " + PBOptCode + " Error : " + ex3.Message);
                return false;
            }
        }
        /// <summary>
        /// Finds or creates the option group with this exact name in the build. It returns null
        /// only when an exception is caught.
        /// </summary>
        private ProductBuildOptionGroup SaveProductBuildOptionGroup(IProductBuildOptionGroupRepository productBuildOptionGroupRepository, string PBOptGroup, int buildId, int groupSortOrder, ref string msgLog)
        {
            try
            {
                // An existing group is returned as it is, keeping its own SortOrder and
                // LookupType, so groupSortOrder applies only to a new group.
                ProductBuildOptionGroup productBuildOptionGroup = productBuildOptionGroupRepository.Query.FirstOrDefault(pb => pb.BuildId == buildId && pb.OptionGroupName == PBOptGroup);
                if (productBuildOptionGroup == null)
                {
                    productBuildOptionGroup = new ProductBuildOptionGroup
                    {
                        BuildId = buildId,
                        LookupType = "P",
                        OptionGroupName = PBOptGroup,
                        DateTimeStamp = DateTime.Now,
                        BOIdentity = 0,
                        SortOrder = groupSortOrder
                    };
                    productBuildOptionGroupRepository.Add(productBuildOptionGroup);
                    productBuildOptionGroupRepository.SaveChanges();
                }
                return productBuildOptionGroup;
            }
            catch (Exception ex2)
            {
                msgLog += "<b style='color: red;'>SaveProductBuildOptionGroup : PBOptGroup : " + PBOptGroup + " Error : " + ex2.Message + "</b><br>";
                logger.Error("SaveProductBuildOptionGroup : PBOptGroup : " + PBOptGroup + " Error : " + ex2.Message);
                return null;
            }
        }
        /// <summary>
        /// Finds or creates the filter type and filter item that tag a product with its option
        /// group. It returns null only when an exception is caught.
        /// </summary>
        private FilterItem SaveProductBuildFilterItem(IFilterTypeRepository filterTypeRepository,
            IFilterItemRepository filterItemRepository, string optionGroupName, string productDetailName, ref string msgLog)
        {
            try
            {
                #region save product build 'Generic Options' filter type
                // The filter type is matched on its description alone, across all filter types. A
                // new one is created with the ProductFilter search method and sort order 0.
                FilterType productbuildFiltertype
                    = filterTypeRepository.Query.FirstOrDefault(f => f.FilterTypeDesc == optionGroupName);
                if (productbuildFiltertype == null)
                {
                    productbuildFiltertype = new FilterType
                    {
                        DateTimeStamp = DateTime.Now,
                        FilterSearchMethod = (int)FilterSearchMethod.ProductFilter,
                        FilterTypeDesc = optionGroupName,
                        FilterTypeSortOrder = 0
                    };
                    filterTypeRepository.Add(productbuildFiltertype);
                    // Saving here gives a new filter type its Id, which the item lookup below
                    // compares against.
                    filterTypeRepository.SaveChanges();
                }
                #endregion

                #region save product build 'Generic Options' filter item
                // Items are matched within this filter type on their trimmed descriptions, so
                // surrounding spaces in the product name do not create a second item.
                FilterItem productbuildFilterItem
                    = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == productbuildFiltertype.Id
                    && f.FilterItemDesc.Trim() == productDetailName.Trim());
                if (productbuildFilterItem == null)
                {
                    productbuildFilterItem = new FilterItem
                    {
                        DateTimeStamp = DateTime.Now,
                        FilterFromRange = 0,
                        FilterItemDesc = productDetailName,
                        FilterItemSortOrder = 0,
                        FilterToRange = 0,
                        FilterType = productbuildFiltertype
                    };
                    filterItemRepository.Add(productbuildFilterItem);
                    filterItemRepository.SaveChanges();
                }
                #endregion

                return productbuildFilterItem;
            }
            catch (Exception ex4)
            {
                // On failure the caller receives null and marks the row as failed.
                msgLog += "<b style='color: red;'>SaveProductBuildFilterItem : OptionGroupName : " + optionGroupName + " Error : " + ex4.Message + "</b><br>";
                logger.Error("SaveProductBuildFilterItem : OptionGroupName : " + optionGroupName + " Error : " + ex4.Message);
                return null;
            }
        }
    }
}
