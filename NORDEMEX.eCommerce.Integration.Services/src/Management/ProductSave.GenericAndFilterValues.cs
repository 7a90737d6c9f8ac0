/*
 * Writes one product's catalogue data into the repositories. SaveProductGenericInformation finds
 * or creates the product generic a product detail belongs to and links the detail to it.
 * InsertFilterValues makes sure a named filter type, its value and the product's link to that
 * value exist, and ties the filter type to every group whose Id is above zero. InsertFilterGroups
 * links a group to the first filter type of each of several search methods. Records are matched on
 * trimmed, upper-cased text, and SaveChanges is called right after each add so later queries see
 * the new rows. The first two methods report errors by appending red HTML lines to the caller's
 * msgLog and writing to logger, and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using log4net;
using NORDEMEX.eCommerce.Domain.Constants;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        #region Save Generic Information
        /// <summary>
        /// Returns true only when the detail carries a generic code and a Y or N default flag and
        /// the generic was then found or stored. On success, productDetail.ProductGeneric and
        /// ProductGenericId point at the stored record.
        /// </summary>
        private bool SaveProductGenericInformation(CommonClasses.ManagementProductDetail productDetail, IProductDetailRepository productDetailRepository, IProductGenericRepository productGenericRepository, string oldproductGenericCode, ref string msgLog)
        {
            // Only the assignment at the end of the success path sets this to true, so an
            // exception thrown while querying or saving leaves it false.
            bool isProductGenericSaved = false;
            try
            {
                NORDEMEX.eCommerce.Domain.Entities.ProductGeneric productGeneric = new Domain.Entities.ProductGeneric();

                // The flag is trimmed and upper-cased before the check, so " y " passes as "Y". A
                // flag of "X", an empty flag or a missing code goes to the failure branch below.
                if (productDetail.ProductGeneric != null && !string.IsNullOrEmpty(productDetail.ProductGeneric.ProductGenericCode) && !string.IsNullOrEmpty(productDetail.ProductDetailGenericDefaultFlag) && (productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "Y" || productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "N"))
                {
                    // existing generic
                    NORDEMEX.eCommerce.Domain.Entities.ProductGeneric isProductGenericDB = productGenericRepository.Query.Where(a => a.ProductGenericCode.ToUpper() == productDetail.ProductGeneric.ProductGenericCode.Trim().ToUpper()).FirstOrDefault();

                    // The lookup above compares the stored code upper-cased with the trimmed,
                    // upper-cased input, so "ab1 " finds "AB1". A new generic takes its name and
                    // description from the incoming generic when the flag is Y, and from the
                    // product name when it is N. Its hyperlink falls back to the detail's own
                    // hyperlink when the generic's is empty.
                    if (isProductGenericDB == null)
                    {
                        // new generic
                        productGeneric = new Domain.Entities.ProductGeneric
                        {
                            ProductGenericCode = productDetail.ProductGeneric.ProductGenericCode.Trim(),
                            ProductGenericName = productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "Y" ? productDetail.ProductGeneric.ProductGenericName : productDetail.ProductName,
                            ProductGenericDescription = productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "Y" ? productDetail.ProductGeneric.ProductGenericDescription : productDetail.ProductName,
                            ProductGenericHyperLink = !string.IsNullOrEmpty(productDetail.ProductGeneric.ProductGenericHyperLink) ? productDetail.ProductGeneric.ProductGenericHyperLink.Trim() : productDetail.ProductDetailHyperLink,
                            DateTimeStamp = System.DateTime.Now
                        };
                        productGenericRepository.Add(productGeneric);
                        productGenericRepository.SaveChanges();
                        productDetail.ProductGeneric = productGeneric;
                        // Id is read only after SaveChanges, so a key assigned when the row is
                        // stored is the one copied onto the detail.
                        productDetail.ProductGenericId = productGeneric.Id;
                    }
                    else
                    {
                        // existing generic
                        if (productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "Y")
                        {
                            // Only a Y flag overwrites the stored generic's code, name,
                            // description, hyperlink and timestamp. With N, the stored record is
                            // left as it is and only linked to the detail below.
                            isProductGenericDB.ProductGenericCode = productDetail.ProductGeneric.ProductGenericCode.Trim();
                            if (productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "Y")
                                isProductGenericDB.ProductGenericName = productDetail.ProductGeneric.ProductGenericName;
                            else
                                isProductGenericDB.ProductGenericName = productDetail.ProductName;
                            if (productDetail.ProductDetailGenericDefaultFlag.Trim().ToUpper() == "Y")
                                isProductGenericDB.ProductGenericDescription = productDetail.ProductGeneric.ProductGenericDescription;
                            else
                                isProductGenericDB.ProductGenericDescription = productDetail.ProductName;

                            if (!string.IsNullOrEmpty(productDetail.ProductGeneric.ProductGenericHyperLink))
                                isProductGenericDB.ProductGenericHyperLink = productDetail.ProductGeneric.ProductGenericHyperLink.Trim();
                            else
                                isProductGenericDB.ProductGenericHyperLink = productDetail.ProductDetailHyperLink;
                            isProductGenericDB.DateTimeStamp = System.DateTime.Now;
                            productGenericRepository.SaveChanges();
                        }
                        // This runs for both flags, so in this branch the detail ends up
                        // referencing the database instance rather than the incoming generic
                        // object.
                        productDetail.ProductGeneric = isProductGenericDB;
                        productDetail.ProductGenericId = isProductGenericDB.Id;

                    }
                    isProductGenericSaved = true;
                }
                else
                {
                    // A missing generic, a missing code or a flag other than Y/N is reported here.
                    // The method then returns false without writing to any repository.
                    msgLog = msgLog + "<b style='color: red;'>Failed to get Product Generic information for product : " + productDetail.ProductDetailCode + "</b><br>";
                    logger.Error("Failed to get Product Generic information for product : " + productDetail.ProductDetailCode);

                    isProductGenericSaved = false;
                }
            }
            catch (Exception Ex)
            {
                // The exception text is embedded in the HTML message. The return value keeps its
                // initial false.
                msgLog = msgLog + "<b style='color: red;'>Failed to get Product Generic information for product : " + productDetail.ProductDetailCode + " " + Ex + "</b><br>";
                logger.Error("Exception :  " + Ex);

            }
            return isProductGenericSaved;
        }
        #endregion

        /// <summary>
        /// Ensures that the filter type strFilterType, its item strFilterValue and the link from
        /// that item to productDetailId exist, and that each group has a GroupFilterType row for
        /// the type. isProductAttribute only sets ShowAsTechnicalInfo on those group rows. The
        /// method returns false only when an exception is caught.
        /// </summary>
        public bool InsertFilterValues(int productDetailId, string productDetailCode, string strFilterType, string strFilterValue, IFilterItemRepository filterItemRepository, IFilterTypeRepository filterTypeRepository, IProductFilterItemRepository productFilterItemRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog, bool isProductAttribute = false)
        {
            bool isProductFilterItemSaved = false;

            try
            {
                if (!string.IsNullOrEmpty(strFilterType) && !string.IsNullOrEmpty(strFilterValue))
                {
                    //filter type
                    FilterType filterType = filterTypeRepository.Query.Where(a => a.FilterTypeDesc.Trim().ToUpper() == strFilterType.Trim().ToUpper()).FirstOrDefault();
                    // A new type stores strFilterType untrimmed with the ProductFilter search
                    // method. It is then read back with the same case-insensitive query, so
                    // filterType holds the stored entity.
                    if (filterType == null)
                    {
                        FilterType newFilterType = new FilterType();
                        newFilterType.FilterTypeDesc = strFilterType;
                        newFilterType.FilterSearchMethod = (int)FilterSearchMethod.ProductFilter;
                        newFilterType.DateTimeStamp = System.DateTime.Now;
                        filterTypeRepository.Add(newFilterType);
                        filterTypeRepository.SaveChanges();

                        filterType = filterTypeRepository.Query.Where(a => a.FilterTypeDesc.Trim().ToUpper() == strFilterType.Trim().ToUpper()).FirstOrDefault();
                    }

                    // always visible
                    string isVisible = "Y";

                    // get group filter type record
                    List<Group> groups = groupRepository.Query.Where(a => a.Id > 0).ToList();
                    // Each group with Id above zero gets or keeps one GroupFilterType row for this
                    // filter type, and changes are saved group by group. SingleOrDefault throws
                    // when a group already has two rows for the type; the general catch handles
                    // that and the method returns false.
                    foreach (var group in groups)
                    {

                        NORDEMEX.eCommerce.Domain.Entities.GroupFilterType groupFilterType = groupFilterTypeRepository.Query.Where(p => p.GroupId == group.Id && p.FilterTypeId == filterType.Id).SingleOrDefault();
                        if (groupFilterType == null)
                        {
                            // New rows start excluded from product detail and visible. They are
                            // marked as technical info only when the value is a product attribute.
                            NORDEMEX.eCommerce.Domain.Entities.GroupFilterType newGroupFilterType = new Domain.Entities.GroupFilterType
                            {
                                DateTimeStamp = System.DateTime.Now,
                                FilterType = filterType,
                                Group = group,
                                IncludeInProductDetail = "N",
                                Visibility = isVisible,
                                ShowAsTechnicalInfo = isProductAttribute ? "Y" : "N"
                            };
                            groupFilterTypeRepository.Add(newGroupFilterType);
                        }
                        else
                        {
                            // An existing row keeps any non-empty IncludeInProductDetail and
                            // Visibility values. ShowAsTechnicalInfo is overwritten on every call,
                            // so the latest isProductAttribute decides it.
                            groupFilterType.DateTimeStamp = System.DateTime.Now;
                            groupFilterType.FilterType = filterType;
                            groupFilterType.Group = group;
                            if (string.IsNullOrEmpty(groupFilterType.IncludeInProductDetail))
                                groupFilterType.IncludeInProductDetail = "N";
                            if (string.IsNullOrEmpty(groupFilterType.Visibility))
                                groupFilterType.Visibility = isVisible;
                            groupFilterType.ShowAsTechnicalInfo = isProductAttribute ? "Y" : "N";
                        }
                        groupFilterTypeRepository.SaveChanges();


                    }

                    //filter item
                    if (filterType != null)
                    {



                        // Items are matched within this filter type by trimmed, case-insensitive
                        // description, so "Red" and " RED" resolve to the same item. A new item
                        // starts with sort order and both range bounds at zero and is read back
                        // after saving.
                        FilterItem filterItem = filterItemRepository.Query.Where(a => a.FilterTypeId == filterType.Id && a.FilterItemDesc.Trim().ToUpper() == strFilterValue.Trim().ToUpper()).FirstOrDefault();
                        if (filterItem == null)
                        {
                            FilterItem newFilterItem = new FilterItem
                            {
                                FilterType = filterType,
                                FilterItemDesc = strFilterValue,
                                FilterItemSortOrder = 0,
                                FilterFromRange = 0,
                                FilterToRange = 0,
                                DateTimeStamp = System.DateTime.Now
                            };
                            filterItemRepository.Add(newFilterItem);
                            filterItemRepository.SaveChanges();

                            filterItem = filterItemRepository.Query.Where(a => a.FilterTypeId == filterType.Id && a.FilterItemDesc.Trim().ToUpper() == strFilterValue.Trim().ToUpper()).FirstOrDefault();
                        }

                        //product filter items
                        if (filterItem != null)
                        {
                            bool isNewProductFilterItem = false;
                            ProductFilterItem productFilterItem = new Domain.Entities.ProductFilterItem();
                            // The search method decides how many values of one type a product can
                            // hold. For ProductFilter types the link is matched on the exact item,
                            // so adding "Blue" to a product already linked to "Red" creates a
                            // second row. For any other method the first link of that type is
                            // reused and repointed, so "Red" becomes "Blue".
                            if (filterType.FilterSearchMethod == (int)FilterSearchMethod.ProductFilter)
                            {
                                productFilterItem = productFilterItemRepository.Query.Where(p => p.FilterItem != null && p.FilterItem.FilterType != null && p.FilterItem.FilterType.Id == filterType.Id && p.ProductDetailId == productDetailId && p.FilterItemId == filterItem.Id).FirstOrDefault();
                            }
                            else
                            {
                                productFilterItem = productFilterItemRepository.Query.Where(p => p.FilterItem != null && p.FilterItem.FilterType != null && p.FilterItem.FilterType.Id == filterType.Id && p.ProductDetailId == productDetailId).FirstOrDefault();
                            }
                            if (productFilterItem == null)
                            {
                                isNewProductFilterItem = true;
                                productFilterItem = new Domain.Entities.ProductFilterItem();
                            }

                            // The item, product id and timestamp are set on both new and found
                            // links. Only a new link is added before SaveChanges; a found one is
                            // updated in place.
                            productFilterItem.FilterItem = filterItem;
                            productFilterItem.ProductDetailId = productDetailId;
                            productFilterItem.DateTimeStamp = System.DateTime.Now;
                            if (isNewProductFilterItem)
                                productFilterItemRepository.Add(productFilterItem);
                            productFilterItemRepository.SaveChanges();
                        }
                    }
                }
                // This is also reached when either input string is null or empty and nothing was
                // written, so true means no exception was caught, not that a row was stored.
                isProductFilterItemSaved = true;
            }
            catch (System.Data.Entity.Core.EntityException dbEntityEx)
            {
                // EntityException is caught ahead of the general handler, so store-level failures
                // carry their own message tag. Both handlers log the trimmed product code and
                // append a red HTML line to msgLog.
                isProductFilterItemSaved = false;
                logger.Error("Debug 11 Failed to write ProductFilterItems for Product Code : " + productDetailCode.Trim() + " " + dbEntityEx);
                msgLog = msgLog + "<b style='color: red;'>Debug 11 Failed to write ProductFilterItems for Product Code : " + productDetailCode.Trim() + dbEntityEx + "</b><br>";
            }
            catch (Exception Ex)
            {
                isProductFilterItemSaved = false;
                logger.Error("Debug 12 Failed to write ProductFilterItems  Product Code : " + productDetailCode.Trim() + " " + Ex);

                msgLog = msgLog + "<b style='color: red;'>Debug 12 Failed to write ProductFilterItems  Product Code : " + productDetailCode.Trim() + " " + Ex + "</b><br>";

            }
            return isProductFilterItemSaved;
        }

        /// <summary>
        /// Links the group to the first filter type found for each FilterSearchMethod value 1, 2,
        /// 4, 5, 6, 7 and 8, using IncludeInProductDetail N, Visibility Y and ShowAsTechnicalInfo
        /// N, and saves after each row. A value with no filter type is skipped. No existing
        /// GroupFilterType is looked up, so each call adds new rows. There is no try block, so
        /// repository exceptions reach the caller.
        /// </summary>
        private bool InsertFilterGroups(Group group, IGroupFilterTypeRepository groupFilterTypeRepository, IFilterTypeRepository filterTypeRepository, ref string msgLog)
        {
            //GroupFilterType

            GroupFilterType groupFilterType = new GroupFilterType();

            // No ordering is applied, so when several filter types share a search method, the
            // store decides which one is linked. The others get no row from this method.
            FilterType filterTypeValue = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 1).FirstOrDefault();
            if (filterTypeValue != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeValue,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }


            FilterType filterTypeNumbers = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 2).FirstOrDefault();
            if (filterTypeNumbers != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeNumbers,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }


            FilterType filterTypeValueConverter = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 4).FirstOrDefault();
            if (filterTypeValueConverter != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeValueConverter,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }

            FilterType filterTypeTextOnly = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 5).FirstOrDefault();
            if (filterTypeTextOnly != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeTextOnly,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }

            FilterType filterTypeTextOnlyConverter = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 6).FirstOrDefault();
            if (filterTypeTextOnlyConverter != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeTextOnlyConverter,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }

            FilterType filterTypeTickMultiCheck = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 7).FirstOrDefault();
            if (filterTypeTickMultiCheck != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeTickMultiCheck,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }

            FilterType filterTypeValueAxis = filterTypeRepository.Query.Where(f => f.FilterSearchMethod == 8).FirstOrDefault();
            if (filterTypeValueAxis != null)
            {
                groupFilterType = new GroupFilterType
                {
                    DateTimeStamp = System.DateTime.Now,
                    FilterType = filterTypeValueAxis,
                    Group = group,
                    IncludeInProductDetail = "N",
                    Visibility = "Y",
                    ShowAsTechnicalInfo = "N"
                };
                groupFilterTypeRepository.Add(groupFilterType);
                groupFilterTypeRepository.SaveChanges();
            }

            // True is returned even when no filter type matched any of the searched methods and
            // nothing was added.
            return true;
        }
    }
}
