/*
 * Rebuilds the filter links of one product during a save. It first removes the product's existing
 * links whose filter type uses the ProductFilter search method. Then, for brand, group, sub-group,
 * price, colour, configuration and size, it takes the filter type with that search method, finds
 * or creates the matching filter item, and links the product to it through InsertFilterValues.
 * After that it can add measurement filters through InsertAutoTechDataFilters, and then the
 * product's own type/value pairs. Deletions and new filter items are committed with SaveChanges as
 * soon as they are made, and messages go both to msgLog as HTML fragments and to logger.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using System.Collections.Generic;
using System.Data.Entity.Core;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// 以前は今のInsertFilterValues関数に残りの多くのコードが付いており、その呼び出しを早送りしただけだったので、
        /// ここ（最近更新）にアライメント値を追加できました。
        /// </summary>
        bool SaveProductFilterItemsInformation(ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IProductDetailRepository productDetailRepository, ISystemConfigurationRepository systemConfigurationRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog, bool isTechnicalSearch)
        {
            // Starts false, so when no filter type matches, technical search is off and the
            // product has no pairs, the method returns false even though nothing failed. Each
            // later step overwrites this flag, so the result reflects the most recent step that
            // set it.
            bool isFilterMappingSuccessful = false;
            try
            {
                // Only links whose filter type has the search method ProductFilter (0, the
                // default) are selected. Links under any other search method are left untouched by
                // this reset.
                List<ProductFilterItem> productFilterItems = productFilterItemRepository.Query.Where(pf => pf.ProductDetailId == productDetail.Id
                && pf.FilterItem != null
                && pf.FilterItem.FilterType != null
                && pf.FilterItem.FilterType.FilterSearchMethod == (int)FilterSearchMethod.ProductFilter
                ).ToList();

                // 最初にテーブルからすべてのフィルターアイテムをリセット／削除してリロードし、次のコードブロックではデータが失われることはありません。
                foreach (var productFilterItem in productFilterItems)
                {
                    // Each deletion is committed on its own. If a later step throws, the removed
                    // links stay removed, because neither catch block restores them.
                    productFilterItemRepository.Delete(productFilterItem);
                    productFilterItemRepository.SaveChanges();
                }

                // Only the first filter type with the Brand search method is used. If there is
                // none, the whole brand step is skipped and the flag keeps its value.
                var brandfiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.Brand);
                if (brandfiltertype != null)
                {
                    // The lookup matches BrandName exactly as given, while the later call to
                    // InsertFilterValues passes trimmed type and item text.
                    var brandfilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == brandfiltertype.Id && f.FilterItemDesc == productDetail.BrandName);
                    if (brandfilterItem == null)
                    {
                        // A new item gets zero ranges and sort order and is tied to its filter
                        // type through the navigation property. The FilterTypeDesc read below is
                        // therefore available on a freshly created item.
                        brandfilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = productDetail.BrandName,
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = brandfiltertype
                        };
                        filterItemRepository.Add(brandfilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    // When BrandName is null or empty and no item with that description exists, an
                    // item with the empty description is still created and saved above before this
                    // check sends control to the error branch.
                    if (!string.IsNullOrEmpty(brandfilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, brandfilterItem.FilterType.FilterTypeDesc.Trim(), brandfilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        // Marks the run as failed, but a later step that succeeds sets the flag
                        // back to true.
                        isFilterMappingSuccessful = false;
                        msgLog += "<b style='color: red;'>brandfilterItem FilterItem description is null ProductDetailCode  : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("brandfilterItem FilterItem description is null ProductDetailCode  : " + productDetail.ProductDetailCode.Trim());
                    }
                }

                // The group step follows the same find-or-create pattern as the brand step,
                // matched on ProductGroup.
                var groupfiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.Group);
                if (groupfiltertype != null)
                {
                    var groupfilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == groupfiltertype.Id && f.FilterItemDesc == productDetail.ProductGroup);
                    if (groupfilterItem == null)
                    {
                        groupfilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = productDetail.ProductGroup,
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = groupfiltertype
                        };
                        filterItemRepository.Add(groupfilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    if (!string.IsNullOrEmpty(groupfilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, groupfilterItem.FilterType.FilterTypeDesc.Trim(), groupfilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        isFilterMappingSuccessful = false;
                        msgLog += "<b style='color: red;'>groupfilterItem FilterItem description is null  ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("groupfilterItem FilterItem description is null  ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                    }
                }

                // The sub-group step follows the same pattern, matched on SubGroup.
                var subgroupfiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.SubGroup);
                if (subgroupfiltertype != null)
                {
                    var subgroupfilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == subgroupfiltertype.Id && f.FilterItemDesc == productDetail.SubGroup);
                    if (subgroupfilterItem == null)
                    {
                        subgroupfilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = productDetail.SubGroup,
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = subgroupfiltertype
                        };
                        filterItemRepository.Add(subgroupfilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    // The type description comes from the found filter type rather than through
                    // the item. With an empty SubGroup there is no else branch, so nothing is
                    // logged and the flag keeps the value from the earlier steps.
                    if (!string.IsNullOrEmpty(subgroupfilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, subgroupfiltertype.FilterTypeDesc.Trim(), subgroupfilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                }


                var pricefiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.Price);
                if (pricefiltertype != null)
                {
                    decimal price = 0;
                    // When GetCustomerSpecificPrice returns a configuration, RRPrice is used; when
                    // it returns null, BasePrice is used. A failed parse leaves price at 0, which
                    // then goes through the normal band lookup.
                    SystemConfiguration systemConfiguration = GetCustomerSpecificPrice(systemConfigurationRepository);
                    if (systemConfiguration != null)
                    {
                        decimal.TryParse(productDetail.RRPrice.Trim(), out price);
                    }
                    else if (systemConfiguration == null)
                    {
                        decimal.TryParse(productDetail.BasePrice.Trim(), out price);
                    }
                    FilterItem pricefilterItem = null;
                    // Only a parsed negative price skips the band lookup and is matched by its
                    // text instead. Example: 12.5 with a band item from 10 to 20 links to that
                    // band. A price of 25 with bands only up to 20 finds nothing here and falls
                    // through to the text lookup below.
                    if (price >= 0)
                    {
                        pricefilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == pricefiltertype.Id
                                                                                    && f.FilterFromRange <= (decimal?)price
                                                                                    && f.FilterToRange >= (decimal?)price);
                    }
                    else
                        pricefilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == pricefiltertype.Id && f.FilterItemDesc == price.ToString());
                    // This is a second chance for a price that no band covers: it reuses an item
                    // whose description equals the price text, as created by an earlier import.
                    // decimal.ToString uses the current culture, so the text depends on the
                    // thread's culture settings.
                    if (pricefilterItem == null)
                        pricefilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == pricefiltertype.Id && f.FilterItemDesc == price.ToString());
                    // A created price item has range 0 to 0 and the price text as its description.
                    // For example, 12.5 with no covering band creates an item "12.5" with range
                    // 0..0, which later imports find again by its description.
                    if (pricefilterItem == null)
                    {
                        pricefilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = price.ToString(),
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = pricefiltertype
                        };
                        filterItemRepository.Add(pricefilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    // A created item always has non-empty price text, and so does an item found by
                    // that text. The error branch can only be reached through a matched band item
                    // whose description is empty.
                    if (!string.IsNullOrEmpty(pricefilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, pricefilterItem.FilterType.FilterTypeDesc.Trim(), pricefilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        isFilterMappingSuccessful = false;
                        msgLog += "<b style='color: red;'>pricefilterItem FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("pricefilterItem FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                    }
                }
                var colourfiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.Colour);
                if (colourfiltertype != null)
                {
                    // colourName stays empty when the product has no colour. The lookup then
                    // matches an item whose trimmed description is empty, or a new item is created
                    // with the empty name, and either way the error branch below runs.
                    string colourName = string.Empty;
                    if (productDetail.Colour != null)
                        colourName = productDetail.Colour.ColourName.Trim();

 
                    // Trimming the stored description in the comparison lets later imports find an
                    // item whose name was saved with surrounding spaces.
                    var colourfilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == colourfiltertype.Id && f.FilterItemDesc.Trim() == colourName);
                    if (colourfilterItem == null)
                    {
                        // The new item keeps the colour name untrimmed, while the lookup above
                        // compares trimmed text on the stored side.
                        colourfilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = productDetail.Colour != null ? productDetail.Colour.ColourName : colourName, 
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = colourfiltertype
                        };
                        filterItemRepository.Add(colourfilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    // The error branch here also sets the flag to false, after logging, so a
                    // missing colour marks the run as failed unless a later step succeeds.
                    if (!string.IsNullOrEmpty(colourfilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, colourfilterItem.FilterType.FilterTypeDesc.Trim(), colourfilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        msgLog += "<b style='color: red;'>colourfiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("colourfiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                        isFilterMappingSuccessful = false;
                    }
                }
                // Only the first filter type with the Configuration search method is considered.
                var configurationfiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.Configuration);
                if (configurationfiltertype != null && productDetail.Configuration != null)
                {
                    // A product without a configuration or size skips that step.
                    var configurationfilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == configurationfiltertype.Id && f.FilterItemDesc.Trim() == productDetail.Configuration.ConfigurationDesc.Trim());
                    // Both sides are trimmed in the lookup, but a created item stores
                    // ConfigurationDesc as given. Later runs still find that item through the
                    // trimmed comparison.
                    if (configurationfilterItem == null)
                    {
                        configurationfilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = productDetail.Configuration.ConfigurationDesc,
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = configurationfiltertype
                        };
                        filterItemRepository.Add(configurationfilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    if (!string.IsNullOrEmpty(configurationfilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, configurationfilterItem.FilterType.FilterTypeDesc.Trim(), configurationfilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        msgLog += "<b style='color: red;'>configurationfiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("configurationfiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                        isFilterMappingSuccessful = false;
                    }
                }
                // The size step mirrors the configuration step, using SizeDesc, and is skipped
                // when the product has no size.
                var sizefiltertype = filterTypeRepository.Query.FirstOrDefault(f => f.FilterSearchMethod == (int)FilterSearchMethod.Size);
                if (sizefiltertype != null && productDetail.Size != null)
                {
                    var sizefilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == sizefiltertype.Id && f.FilterItemDesc.Trim() == productDetail.Size.SizeDesc.Trim());
                    if (sizefilterItem == null)
                    {
                        sizefilterItem = new FilterItem()
                        {
                            DateTimeStamp = DateTime.Now,
                            FilterFromRange = 0,
                            FilterItemDesc = productDetail.Size.SizeDesc,
                            FilterItemSortOrder = 0,
                            FilterToRange = 0,
                            FilterType = sizefiltertype
                        };
                        filterItemRepository.Add(sizefilterItem);
                        filterItemRepository.SaveChanges();
                    }
                    if (!string.IsNullOrEmpty(sizefilterItem.FilterItemDesc))
                    {
                        isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, sizefilterItem.FilterType.FilterTypeDesc.Trim(), sizefilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                    }
                    else
                    {
                        msgLog += "<b style='color: red;'>sizefiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("sizefiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                        isFilterMappingSuccessful = false;
                    }
                }
                #region Alignment
                //"Height", "Width", "Length", "Volume", "Weight"
                if (isTechnicalSearch)
                    InsertAutoTechDataFilters(productDetail, productFilterItemRepository, filterTypeRepository,
                        filterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, ref isFilterMappingSuccessful);
                // These are extra type/value pairs carried on the product. Each non-empty value is
                // linked under the filter type named by its Type, with both parts trimmed. A null
                // or empty list leaves the flag unchanged.
                if (productDetail.FilterItems != null)
                {
                    if (productDetail.FilterItems.Count > 0)
                    {
                        foreach (var val in productDetail.FilterItems)
                        {
                            // A value made only of spaces trims to empty and is treated like a
                            // missing value.
                            if (!string.IsNullOrEmpty(val.Value.Trim()))
                            {
                                isFilterMappingSuccessful = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, val.Type.Trim(), val.Value.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, false);
                            }
                            else
                            {
                                // A rejected pair marks the run as failed, but the loop continues
                                // with the next pair, and a later pair that links successfully
                                // sets the flag back.
                                msgLog += "<b style='color: red;'>otherfilterItem FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                                logger.Error("otherfilterItem FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                                isFilterMappingSuccessful = false;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (EntityException ex)
            {
                // This catch must come before the general one, because EntityException derives
                // from Exception and C# rejects a more specific catch placed after a general one.
                // The message appends the exception's full text, stack trace included.
                isFilterMappingSuccessful = false;
                msgLog += "<b style='color: red;'>Debug 7 Failed to write FilterItems for Product Code : " + productDetail.ProductDetailCode.Trim() + ex + "</b><br>";
                logger.Error("Debug 7 Failed to write FilterItems for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
            }
            catch (Exception ex)
            {
                // Any other exception ends the remaining steps. Links and items already committed
                // before the throw stay in the database.
                isFilterMappingSuccessful = false;
                msgLog += "<b style='color: red;'>Debug 8 Failed to write FilterItems for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex + "</b><br>";
                logger.Error("Debug 8 Failed to write FilterItems for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
            }

            // This is false after any exception; otherwise it is the value left by the last step
            // that set it.
            return isFilterMappingSuccessful;
        }
        
        /// <summary>
        /// Runs the five measurement steps in the fixed order height, width, length, volume,
        /// weight, each through its own method with the same repositories. msgLog collects the
        /// messages from all five steps.
        /// </summary>
        void InsertAutoTechDataFilters(ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository
            , IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog, ref bool bSuccess)
        {
            // Each assignment replaces bSuccess, so the height, width, length and volume results
            // are overwritten. Only the weight step's result reaches the caller's flag.
            bSuccess =HeightFilterItem(productDetail, productFilterItemRepository, filterTypeRepository, filterItemRepository
                , groupRepository, groupFilterTypeRepository, ref msgLog);
            bSuccess = WidthFilterItem(productDetail, productFilterItemRepository, filterTypeRepository, filterItemRepository
                , groupRepository, groupFilterTypeRepository, ref msgLog);
            bSuccess = LengthFilterItem(productDetail, productFilterItemRepository, filterTypeRepository, filterItemRepository
                , groupRepository, groupFilterTypeRepository, ref msgLog);
            bSuccess = VolumeFilterItem(productDetail, productFilterItemRepository, filterTypeRepository, filterItemRepository
                , groupRepository, groupFilterTypeRepository, ref msgLog);
            // The weight step runs last, so its return value is what the caller sees in
            // isFilterMappingSuccessful before the product's own pairs are processed.
            bSuccess = WeightFilteItem(productDetail, productFilterItemRepository, filterTypeRepository, filterItemRepository
                , groupRepository, groupFilterTypeRepository, ref msgLog);
        }
     
    }
}
