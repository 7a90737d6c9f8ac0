/*
 * Keeps a product's dimension filters, SEO metadata and stock flag in step with incoming
 * management data. Each dimension method finds or creates a filter type by name, builds a filter
 * item description from the measure and its unit, finds or creates that item under the type, and
 * then passes both descriptions to InsertFilterValues. Every Add is followed at once by
 * SaveChanges, so the new row is stored before the next query that depends on it. Failures are
 * logged and appended to the shared msgLog as red HTML fragments, and each method reports its
 * outcome as a bool, a SaveResult or a null entity.
 */
using log4net;
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

using NORDEMEX.eCommerce.Repositories;
using ProductDetail = NORDEMEX.eCommerce.Domain.Entities.ProductDetail;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEXFileMan = NORDEMEX.eCommerce.Utils;
using NORDEMEXCom = NORDEMEX.Common;

using NORDEMEX.eCommerce.Integration.Services.Properties;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Web;
using NORDEMEX.Common.Repositories;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// Height Filter Item
        /// </summary>
        /// <param name="filterItemRepository"></param>
        /// <param name="productDetail"></param>
        /// <param name="productFilterItemRepository"></param>
        /// <param name="filterTypeRepository"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        private bool HeightFilterItem(CommonClasses.ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog)
        {
            // Looks up the filter type by lowercased, trimmed description, so a stored "Height",
            // "HEIGHT" or "Height " is reused rather than duplicated. Rows with no description are
            // excluded before ToLower is applied.
            NORDEMEX.eCommerce.Domain.Entities.FilterType heightFilterType = filterTypeRepository.Query.FirstOrDefault(f => (!string.IsNullOrEmpty(f.FilterTypeDesc)) && f.FilterTypeDesc.ToLower().Trim() == "height");
            if (heightFilterType == null)
            {
                //Add FilterType 
                heightFilterType = new NORDEMEX.eCommerce.Domain.Entities.FilterType();
                // A created type is named "Height" with a capital letter, and that spelling is
                // what reaches InsertFilterValues.
                heightFilterType.FilterTypeDesc = "Height";
                heightFilterType.FilterSearchMethod = (int)FilterSearchMethod.ProductFilter;
                heightFilterType.DateTimeStamp = DateTime.Now;
                filterTypeRepository.Add(heightFilterType);
                // Saved before the item query below, which filters on heightFilterType.Id, so a
                // type created here is already stored when that query runs.
                filterTypeRepository.SaveChanges();
            }

            bool bResult;
            // The description joins the measure, formatted with at most four decimals, and its
            // unit. For example, Height 12.5 with HeightUnit "cm" gives "12.5 cm", 3 gives "3 cm",
            // and 0.12346 gives "0.1235". Because "0" is the shortest the number can format to,
            // the trimmed text is never empty.
            string heightFilterItemDesc = productDetail.Height.ToString("0.####") + " " + productDetail.HeightUnit;
            // An item matches only if it is under this type and has the same trimmed text, so
            // "12.5 cm" under Width is not reused for Height.
            NORDEMEX.eCommerce.Domain.Entities.FilterItem heightFilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == heightFilterType.Id && f.FilterItemDesc.Trim() == heightFilterItemDesc.Trim());
            if (heightFilterItem == null)
            {
                //Add FilterItem 
                heightFilterItem = new NORDEMEX.eCommerce.Domain.Entities.FilterItem()
                {
                    DateTimeStamp = DateTime.Now,
                    FilterFromRange = new decimal(),
                    FilterItemDesc = heightFilterItemDesc.Trim(),
                    FilterItemSortOrder = 0,
                    FilterToRange = new decimal(),
                    FilterType = heightFilterType
                };

                // The new item is linked through the FilterType navigation property, not
                // FilterTypeId. It is saved at once, so a later product with the same height finds
                // this row instead of adding a second one.
                filterItemRepository.Add(heightFilterItem);
                filterItemRepository.SaveChanges();
            }
            if (!string.IsNullOrEmpty(heightFilterItem.FilterItemDesc))
            {
                // The result of InsertFilterValues becomes the method's result. The type and item
                // descriptions are passed as text, not as ids.
                bResult = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, heightFilterItem.FilterType.FilterTypeDesc.Trim(), heightFilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref  msgLog, true);
            }
            else
            {
                // msgLog gathers HTML for a report: each failure is wrapped in red bold text and
                // ends with <br>. The logger gets the same message as plain text.
                msgLog = msgLog + "<b style='color: red;'>heightfiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("heightfiltertype FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Width Filter Item
        /// </summary>
        /// <param name="productFilterItemRepository"></param>
        /// <param name="filterItemRepository"></param>
        /// <param name="productDetail"></param>
        /// <param name="filterTypeRepository"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        private bool WidthFilterItem(CommonClasses.ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog)
        {
            // Follows the same find-or-create pattern as HeightFilterItem for the "width" type.
            // Lookup is case-insensitive and trimmed, and a created type is stored as "Width" with
            // FilterSearchMethod set to ProductFilter.
            NORDEMEX.eCommerce.Domain.Entities.FilterType widthFilterType = filterTypeRepository.Query.FirstOrDefault(f => (!string.IsNullOrEmpty(f.FilterTypeDesc)) && f.FilterTypeDesc.ToLower().Trim() == "width");
            if (widthFilterType == null)
            {
                widthFilterType = new NORDEMEX.eCommerce.Domain.Entities.FilterType();
                widthFilterType.FilterTypeDesc = "Width";
                widthFilterType.FilterSearchMethod = (int)FilterSearchMethod.ProductFilter;
                widthFilterType.DateTimeStamp = DateTime.Now;
                filterTypeRepository.Add(widthFilterType);
                // Saved at once, so the item lookup below can filter on widthFilterType.Id.
                filterTypeRepository.SaveChanges();
            }

            bool bResult;
            // For example, Width 40 with WidthUnit "mm" gives "40 mm", and 40.00005 rounds to
            // "40.0001 mm". Any digits past the fourth decimal are rounded away, so two products
            // whose widths differ only there share one filter item.
            string widthFilterItemDesc = productDetail.Width.ToString("0.####") + " " + productDetail.WidthUnit;
            NORDEMEX.eCommerce.Domain.Entities.FilterItem widthFilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == widthFilterType.Id && f.FilterItemDesc.Trim() == widthFilterItemDesc.Trim());
            // No item with this text exists under the Width type yet, so one is created with zero
            // range bounds and sort order 0.
            if (widthFilterItem == null)
            {
                widthFilterItem = new NORDEMEX.eCommerce.Domain.Entities.FilterItem()
                {
                    DateTimeStamp = DateTime.Now,
                    FilterFromRange = new decimal(),
                    FilterItemDesc = widthFilterItemDesc.Trim(),
                    FilterItemSortOrder = 0,
                    FilterToRange = new decimal(),
                    FilterType = widthFilterType
                };

                // Saving here lets the next product with the same width reuse this item.
                filterItemRepository.Add(widthFilterItem);
                filterItemRepository.SaveChanges();
            }
            if (!string.IsNullOrEmpty(widthFilterItem.FilterItemDesc))
            {
                // The outcome of InsertFilterValues is what this method reports to its caller.
                bResult = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, widthFilterItem.FilterType.FilterTypeDesc.Trim(), widthFilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, true);
            }
            else
            {
                // The failure is recorded in both the HTML message log and the logger, and the
                // method then returns false.
                msgLog = msgLog + "<b style='color: red;'>widthFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("widthFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Length Filter item
        /// </summary>
        /// <param name="productDetail"></param>
        /// <param name="filterItemRepository"></param>
        /// <param name="productFilterItemRepository"></param>
        /// <param name="filterTypeRepository"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        private bool LengthFilterItem(CommonClasses.ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog)
        {
            // Same find-or-create pattern as the other dimension methods, applied to the "length"
            // type. A created type is named "Length".
            NORDEMEX.eCommerce.Domain.Entities.FilterType lengthFilterType = filterTypeRepository.Query.FirstOrDefault(f => (!string.IsNullOrEmpty(f.FilterTypeDesc)) && f.FilterTypeDesc.ToLower().Trim() == "length");
            if (lengthFilterType == null)
            {
                lengthFilterType = new NORDEMEX.eCommerce.Domain.Entities.FilterType();
                lengthFilterType.FilterTypeDesc = "Length";
                lengthFilterType.FilterSearchMethod = (int)FilterSearchMethod.ProductFilter;
                lengthFilterType.DateTimeStamp = DateTime.Now;
                filterTypeRepository.Add(lengthFilterType);
                // Saved before the item query, which relies on lengthFilterType.Id.
                filterTypeRepository.SaveChanges();
            }

            bool bResult;
            // For example, Length 1.25 with LengthUnit "m" gives "1.25 m", and 2.0 gives "2 m"
            // because the format drops trailing zeros.
            string lengthFilterItemDesc = productDetail.Length.ToString("0.####") + " " + productDetail.LengthUnit;
            NORDEMEX.eCommerce.Domain.Entities.FilterItem lengthFilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == lengthFilterType.Id && f.FilterItemDesc.Trim() == lengthFilterItemDesc.Trim());
            // The item is reused only when both the type and the trimmed description match.
            if (lengthFilterItem == null)
            {
                lengthFilterItem = new NORDEMEX.eCommerce.Domain.Entities.FilterItem()
                {
                    DateTimeStamp = DateTime.Now,
                    FilterFromRange = new decimal(),
                    FilterItemDesc = lengthFilterItemDesc.Trim(),
                    FilterItemSortOrder = 0,
                    FilterToRange = new decimal(),
                    FilterType = lengthFilterType
                };

                // The new item is stored at once, so later calls see it and do not add a copy.
                filterItemRepository.Add(lengthFilterItem);
                filterItemRepository.SaveChanges();
            }
            if (!string.IsNullOrEmpty(lengthFilterItem.FilterItemDesc))
            {
                // Passes the type description ("Length" or the stored spelling) and the item text
                // on to InsertFilterValues, which returns this method's result.
                bResult = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, lengthFilterItem.FilterType.FilterTypeDesc.Trim(), lengthFilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, true);
            }
            else
            {
                // The HTML fragment goes to the caller through msgLog, and the plain text goes to
                // the logger.
                msgLog = msgLog + "<b style='color: red;'>LengthFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("LengthFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Volume Filter item
        /// </summary>
        /// <param name="productDetail"></param>
        /// <param name="filterItemRepository"></param>
        /// <param name="productFilterItemRepository"></param>
        /// <param name="filterTypeRepository"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        private bool VolumeFilterItem(CommonClasses.ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog)
        {
            // Same pattern for the "volume" type: an existing type is matched case-insensitively,
            // otherwise a "Volume" type is created with the ProductFilter search method.
            NORDEMEX.eCommerce.Domain.Entities.FilterType volumeFilterType = filterTypeRepository.Query.FirstOrDefault(f => (!string.IsNullOrEmpty(f.FilterTypeDesc)) && f.FilterTypeDesc.ToLower().Trim() == "volume");
            if (volumeFilterType == null)
            {
                volumeFilterType = new NORDEMEX.eCommerce.Domain.Entities.FilterType();
                volumeFilterType.FilterTypeDesc = "Volume";
                volumeFilterType.FilterSearchMethod = (int)FilterSearchMethod.ProductFilter;
                volumeFilterType.DateTimeStamp = DateTime.Now;
                filterTypeRepository.Add(volumeFilterType);
                // Stored before the item query filters on volumeFilterType.Id.
                filterTypeRepository.SaveChanges();
            }

            bool bResult;
            // For example, Volume 0.5 with VolumeUnit "L" gives "0.5 L", and 1.33333 gives "1.3333
            // L".
            string volumeFilterItemDesc = productDetail.Volume.ToString("0.####") + " " + productDetail.VolumeUnit;
            NORDEMEX.eCommerce.Domain.Entities.FilterItem volumeFilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == volumeFilterType.Id && f.FilterItemDesc.Trim() == volumeFilterItemDesc.Trim());
            // When no item under Volume has this text, a new one is created with zero range
            // bounds.
            if (volumeFilterItem == null)
            {
                volumeFilterItem = new NORDEMEX.eCommerce.Domain.Entities.FilterItem()
                {
                    DateTimeStamp = DateTime.Now,
                    FilterFromRange = new decimal(),
                    FilterItemDesc = volumeFilterItemDesc.Trim(),
                    FilterItemSortOrder = 0,
                    FilterToRange = new decimal(),
                    FilterType = volumeFilterType
                };

                // Saved immediately, so the next product with the same volume reuses this item.
                filterItemRepository.Add(volumeFilterItem);
                filterItemRepository.SaveChanges();
            }
            if (!string.IsNullOrEmpty(volumeFilterItem.FilterItemDesc))
            {
                // The result of InsertFilterValues is returned as this method's result.
                bResult = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, volumeFilterItem.FilterType.FilterTypeDesc.Trim(), volumeFilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, true);
            }
            else
            {
                // Reports the failure in both the HTML message log and the logger, and the method
                // returns false.
                msgLog = msgLog + "<b style='color: red;'>volumeFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("volumeFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Weight Filter Item
        /// </summary>
        /// <param name="filterItemRepository"></param>
        /// <param name="productDetail"></param>
        /// <param name="productFilterItemRepository"></param>
        /// <param name="filterTypeRepository"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        private bool WeightFilteItem(CommonClasses.ManagementProductDetail productDetail, IProductFilterItemRepository productFilterItemRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepository, ref string msgLog)
        {
            // Same pattern for the "weight" type: an existing type is matched case-insensitively,
            // otherwise a type named "Weight" is created.
            NORDEMEX.eCommerce.Domain.Entities.FilterType weightFilterType = filterTypeRepository.Query.FirstOrDefault(f => (!string.IsNullOrEmpty(f.FilterTypeDesc)) && f.FilterTypeDesc.ToLower().Trim() == "weight");
            if (weightFilterType == null)
            {
                //Add FilterType 
                weightFilterType = new NORDEMEX.eCommerce.Domain.Entities.FilterType();
                weightFilterType.FilterTypeDesc = "Weight";
                weightFilterType.FilterSearchMethod = (int)FilterSearchMethod.ProductFilter;
                weightFilterType.DateTimeStamp = DateTime.Now;
                filterTypeRepository.Add(weightFilterType);
                // Saved before the item query below uses weightFilterType.Id.
                filterTypeRepository.SaveChanges();
            }

            bool bResult;
            // For example, Weight 2.75 with WeightUnit "kg" gives "2.75 kg", and 10 gives "10 kg".
            string weightfilterItemDesc = productDetail.Weight.ToString("0.####") + " " + productDetail.WeightUnit;
            NORDEMEX.eCommerce.Domain.Entities.FilterItem weightFilterItem = filterItemRepository.Query.FirstOrDefault(f => f.FilterTypeId == weightFilterType.Id && f.FilterItemDesc.Trim() == weightfilterItemDesc.Trim());
            // A new item is created only when no item under Weight has this exact trimmed text.
            if (weightFilterItem == null)
            {
                //Add FilterItem 
                weightFilterItem = new NORDEMEX.eCommerce.Domain.Entities.FilterItem()
                {
                    DateTimeStamp = DateTime.Now,
                    FilterFromRange = new decimal(),
                    FilterItemDesc = weightfilterItemDesc.Trim(),
                    FilterItemSortOrder = 0,
                    FilterToRange = new decimal(),
                    FilterType = weightFilterType
                };

                // Saved at once, so later products with the same weight find this row.
                filterItemRepository.Add(weightFilterItem);
                filterItemRepository.SaveChanges();
            }
            if (!string.IsNullOrEmpty(weightFilterItem.FilterItemDesc))
            {
                // Returns what InsertFilterValues returns for this type and item.
                bResult = InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode, weightFilterItem.FilterType.FilterTypeDesc.Trim(), weightFilterItem.FilterItemDesc.Trim(), filterItemRepository, filterTypeRepository, productFilterItemRepository, groupRepository, groupFilterTypeRepository, ref msgLog, true);
            }
            else
            {
                // Reports the failure in msgLog and the logger, then returns false.
                msgLog = msgLog + "<b style='color: red;'>weightFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("weightFilterType FilterItem description is null ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                bResult = false;
            }
            return bResult;
        }







        /// <summary>
        /// Save SEO Details
        /// </summary>
        /// <param name="productDetail"></param>
        /// <param name="seoDetailsRepository"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        private bool SaveSEODetails(CommonClasses.ManagementProductDetail productDetail, ISEODetailsRepository seoDetailsRepository, ref string msgLog)
        {
            // Stays false unless the insert or update and its SaveChanges complete without an
            // exception.
            bool bResult = false;
            try
            {
                // SEO rows for products are identified by SEOType "P" plus the product Id, so
                // productDetail.Id must already hold the stored product's Id. Only the first match
                // is updated; any further rows with the same key are left as they are.
                SEODetails sEODetail = seoDetailsRepository.Query.Where(s => s.SEOType == "P" && s.EntityId == productDetail.Id).FirstOrDefault();
                // Insert when no row exists, otherwise overwrite the existing row's fields. Either
                // way the title, keywords and description come straight from the incoming product,
                // including null values.
                if (sEODetail == null)
                {
                    SEODetails newSEODetails = new SEODetails();
                    newSEODetails.SEOType = "P";
                    newSEODetails.SEOTitle = productDetail.MetaTitle;
                    newSEODetails.EntityId = productDetail.Id;
                    newSEODetails.MetaKeyword = productDetail.MetaKey;
                    newSEODetails.MetaDescription = productDetail.MetaDescription;
                    seoDetailsRepository.Add(newSEODetails);
                }
                else
                {
                    // SEOType and EntityId are rewritten with the values they were matched on, so
                    // only the three meta fields actually change.
                    sEODetail.SEOType = "P";
                    sEODetail.SEOTitle = productDetail.MetaTitle;
                    sEODetail.EntityId = productDetail.Id;
                    sEODetail.MetaKeyword = productDetail.MetaKey;
                    sEODetail.MetaDescription = productDetail.MetaDescription;
                }
                // A single SaveChanges covers both branches: it stores the added row or the
                // changes made to the row the query returned.
                seoDetailsRepository.SaveChanges();
                bResult = true;
            }
            catch (Exception ex)
            {
                bResult = false;
                // The message includes the full exception text. The exception is caught here, so
                // the caller only sees false.
                msgLog = msgLog + "<b style='color: red;'>Failed to save SaveSEODetails for  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.ToString() + "</b><br>";
                logger.Error("Failed to save SaveSEODetails for  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.ToString());
            }
            return bResult;
        }

        /// <summary>
        /// Save Product Stock Details
        /// </summary>
        /// <param name="productDetail"></param>
        /// <returns></returns>
        public CommonClasses.SaveResult UpdateProductStockDetails(CommonClasses.ManagementProductDetail productDetail, IProductDetailRepository productDetailRepository, IFilterTypeRepository filterTypeRepository, IFilterItemRepository filterItemRepository, IProductFilterItemRepository productFilterItemRepository, ref string msgLog)
        {
            // Both flags start false. bContinue is set at the end, and bUpdatedValue is set only
            // when a stored flag actually changes.
            CommonClasses.SaveResult bProcessResult = new CommonClasses.SaveResult() { bContinue = false, bUpdatedValue = false };
            bool bResult = false;
            try
            {
                // Finds the product by code, ignoring case and surrounding spaces on both sides,
                // so "ab12 " matches a stored "AB12". Only the first match is used.
                NORDEMEX.eCommerce.Domain.Entities.ProductDetail currentProductDetail = productDetailRepository.Query.Where(s => s.ProductDetailCode.ToLower().Trim() == productDetail.ProductDetailCode.Trim().ToLower()).FirstOrDefault();
                if (currentProductDetail != null)
                {
                    // Writes and saves only when the stock flag differs. For example, stored true
                    // with incoming true leaves the database untouched and returns bContinue true
                    // with bUpdatedValue false. Stored true with incoming false saves the change
                    // and returns both true.
                    if (currentProductDetail.ProductDetailStockAvailableFlag != productDetail.ProductDetailStockAvailableFlag)
                    {
                        currentProductDetail.ProductDetailStockAvailableFlag = productDetail.ProductDetailStockAvailableFlag;
                        productDetailRepository.SaveChanges();
                        bResult = true;
                        // Set after SaveChanges, so if the save throws it stays false even though
                        // the in-memory entity already holds the new flag.
                        bProcessResult.bUpdatedValue = true;
                    }
                    // A product that exists counts as success whether or not anything changed.
                    bResult = true;
                    // ProductId is filled only on this path. When the product is not found or an
                    // exception occurs, it keeps the default SaveResult gives it.
                    bProcessResult.ProductId = currentProductDetail.Id;
                }
                else
                {
                    // An unknown product code is reported as a failure, so bContinue ends up
                    // false.
                    bResult = false;
                    logger.Error("Product not found for Product Code  : " + productDetail.ProductDetailCode.Trim() + " ");
                    msgLog = msgLog + "<b style='color: red;'>Product not found for Product Code : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                }
            }
            catch (System.Data.Entity.Core.EntityException ex)
            {
                // The EntityException branch is handled the same way as the general branch below:
                // it logs, appends to msgLog and leaves bContinue false.
                bResult = false;
                logger.Error("Failed to UpdateProductStockDetails for Product Code  : " + productDetail.ProductDetailCode.Trim() + " " + ex.ToString());
                msgLog = msgLog + "<b style='color: red;'>Failed to UpdateProductStockDetails for Product Code : " + productDetail.ProductDetailCode.Trim() + ex.ToString() + "</b><br>";
            }
            catch (Exception ex)
            {
                bResult = false;
                logger.Error("Failed to UpdateProductStockDetails for Product Code  : " + productDetail.ProductDetailCode.Trim() + " " + ex.ToString());
                msgLog = msgLog + "<b style='color: red;'>Failed to UpdateProductStockDetails for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.ToString() + "</b><br>";
            }
            // bContinue is true only when the product was found and no exception occurred.
            bProcessResult.bContinue = bResult;
            return bProcessResult;
        }

        /// <summary>
        /// Map Management Product to Product
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public NORDEMEX.eCommerce.Domain.Entities.ProductDetail MapManagementProductToProduct(CommonClasses.ManagementProductDetail product, ref string msgLog)
        {
            try
            {
                // The map is registered with AutoMapper's static Mapper on every call and then
                // used at once. Properties are copied by matching member names.
                AutoMapper.Mapper.CreateMap<NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.ManagementProductDetail, NORDEMEX.eCommerce.Domain.Entities.ProductDetail>();
                // The returned entity is a new object built from the management data.
                NORDEMEX.eCommerce.Domain.Entities.ProductDetail devProduct = AutoMapper.Mapper.Map<NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.ManagementProductDetail, NORDEMEX.eCommerce.Domain.Entities.ProductDetail>(product);
                return devProduct;
            }
            catch (Exception ex)
            {
                // On a mapping error the caller gets null and must check for it. The message
                // carries the exception and the product code.
                msgLog = msgLog + "<b style='color: red;'>Failed to MapManagementProductToProduct. " + ex.ToString() + " ProductDetailCode : " + product.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("Failed to MapManagementProductToProduct. " + ex.ToString() + " ProductDetailCode : " + product.ProductDetailCode.Trim());
                return null;
            }
        }

        /// <summary>
        /// Mapping Management Product to Product Detail
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public NORDEMEX.eCommerce.Domain.Entities.ProductDetail MapManagementProductDetailToProductDetail(CommonClasses.ManagementProductDetail product, ref string msgLog)
        {
            try
            {
                // Registers and applies the same ManagementProductDetail to ProductDetail map as
                // MapManagementProductToProduct, using the static Mapper.
                AutoMapper.Mapper.CreateMap<NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.ManagementProductDetail, NORDEMEX.eCommerce.Domain.Entities.ProductDetail>();
                // The result is a new ProductDetail object built from the incoming data.
                NORDEMEX.eCommerce.Domain.Entities.ProductDetail devProductDetail = AutoMapper.Mapper.Map<NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.ManagementProductDetail, NORDEMEX.eCommerce.Domain.Entities.ProductDetail>(product);
                return devProductDetail;
            }
            catch (Exception ex)
            {
                // Returns null on failure, like the other mapping method, but this message does
                // not include the product code.
                msgLog = msgLog + "<b style='color: red;'>Failed to MapManagementProductDetailToProductDetail. " + ex.ToString() + "</b><br>";
                logger.Error("Failed to MapManagementProductDetailToProductDetail. " + ex.ToString());
                return null;
            }
        }
    }
}
