/*
 * Imports one unit-of-measure record from the integration feed. SaveProductUOMDetails first
 * creates or updates the unit of measure by code. It then creates or updates the unit group by
 * name, and then the group detail that ties the unit to the group with a quantity. Last, when a
 * default sales unit is given, it sets the product detail's default unit and group. Each step
 * saves on its own, so a failure later on leaves the earlier writes in place. Problems are
 * appended to the caller's msgLog through ref and reported as bContinue = false. As in the other
 * Save classes, the constructor repoints the Membership and Role providers at the given connection
 * string.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Web.Security;
using System.Reflection;

using log4net;

using NORDEMEX.Common;
using NORDEMEX.eCommerce;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class ProductUOMSave : ManagementBase
    {
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProductUOMSave(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // Reflection sets the private _sqlConnectionString field on the static Membership and
            // Role providers when that field exists, so membership and role work in the whole
            // process uses this database.
            System.Reflection.FieldInfo field = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null) field.SetValue(Membership.Provider, eCommerceConnectionString);
            FieldInfo roleField = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (roleField != null) roleField.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// bAddedValue and bUpdatedValue describe only the unit-of-measure step; the group,
        /// group-detail and product writes do not change them.
        /// </summary>
        public CommonClasses.SaveResult SaveProductUOMDetails(CommonClasses.ManagementProductUOM managementProductUOM, IUnitOfMeasurementRepository unitOfMeasurementRepository, IUnitOfMeasurementGroupRepository unitOfMeasurementGroupRepository, IUnitOfMeasurementGroupDetailRepository unitOfMeasurementGroupDeatailRepository, IProductDetailRepository productDetailRepository, ref string msgLog)
        {
            CommonClasses.SaveResult saveResult = new CommonClasses.SaveResult();
            saveResult.bContinue = true;
            saveResult.bAddedValue = false;
            saveResult.bUpdatedValue = false;

            try
            {
                // Only UomCode is checked before use. UomName, GroupName and GroupDesc are trimmed
                // directly below, so a null in any of them ends in the catch block with bContinue
                // = false.
                if (string.IsNullOrEmpty(managementProductUOM.UomCode))
                {
                    msgLog += "<b style='color: red;'>UomCode is empty</b><br>";
                    logger.Error("UomCode is empty");
                    saveResult.bContinue = false;
                    return saveResult;
                }

                // Codes are compared trimmed and upper-cased, so an incoming "ea " finds a stored
                // "EA".
                UnitOfMeasurement uomData = unitOfMeasurementRepository.Query.Where(a => a.Code.Trim().ToUpper() == managementProductUOM.UomCode.Trim().ToUpper()).FirstOrDefault();
                if (uomData == null)
                {
                    saveResult.bAddedValue = true;
                    saveResult.bUpdatedValue = false;

                    UnitOfMeasurement unitOfMeasurementData = new UnitOfMeasurement();
                    unitOfMeasurementData.Code = managementProductUOM.UomCode.Trim();
                    unitOfMeasurementData.Name = managementProductUOM.UomName.Trim();

                    unitOfMeasurementRepository.Add(unitOfMeasurementData);
                    unitOfMeasurementRepository.SaveChanges();
                }
                else
                {
                    saveResult.bAddedValue = false;
                    saveResult.bUpdatedValue = true;

                    // On update the stored code is overwritten with the incoming trimmed text, so
                    // a match of "ea" against "EA" changes the stored code to "ea".
                    uomData.Code = managementProductUOM.UomCode.Trim();
                    uomData.Name = managementProductUOM.UomName.Trim();

                    unitOfMeasurementRepository.SaveChanges();
                }

                // The group is matched by its name, using the same trimmed, upper-cased comparison
                // as the unit code.
                UnitOfMeasurementGroup unitOfMeasurementGroupData = unitOfMeasurementGroupRepository.Query.Where(a => a.Name.Trim().ToUpper() == managementProductUOM.GroupName.Trim().ToUpper()).FirstOrDefault();
                if (unitOfMeasurementGroupData == null)
                {
                    UnitOfMeasurementGroup unitOfMeasurementGroup = new UnitOfMeasurementGroup();
                    unitOfMeasurementGroup.Name = managementProductUOM.GroupName.Trim();
                    unitOfMeasurementGroup.Description = managementProductUOM.GroupDesc.Trim();

                    unitOfMeasurementGroupRepository.Add(unitOfMeasurementGroup);
                    unitOfMeasurementGroupRepository.SaveChanges();
                }
                else
                {
                    unitOfMeasurementGroupData.Name = managementProductUOM.GroupName.Trim();
                    unitOfMeasurementGroupData.Description = managementProductUOM.GroupDesc.Trim();

                    unitOfMeasurementGroupRepository.SaveChanges();
                }

                // Both entities are loaded again here because a unit or group created above exists
                // only in a separate local variable. The detail row needs the stored records and
                // their Ids.
                uomData = unitOfMeasurementRepository.Query.Where(a => a.Code.Trim().ToUpper() == managementProductUOM.UomCode.Trim().ToUpper()).FirstOrDefault();
                unitOfMeasurementGroupData = unitOfMeasurementGroupRepository.Query.Where(a => a.Name.Trim().ToUpper() == managementProductUOM.GroupName.Trim().ToUpper()).FirstOrDefault();

                // The existing detail is found through its navigation properties with a
                // lower-cased, trimmed comparison on the unit code and the group name; rows with a
                // missing unit or group are excluded.
                UnitOfMeasurementGroupDetail unitOfMeasurementGroupDetailData = unitOfMeasurementGroupDeatailRepository.Query.Where(x => x.UnitOfMeasurement != null && !string.IsNullOrEmpty(x.UnitOfMeasurement.Code) && x.UnitOfMeasurement.Code.ToLower().Trim() == managementProductUOM.UomCode.ToLower().Trim() && x.UnitOfMeasurementGroup != null && !string.IsNullOrEmpty(x.UnitOfMeasurementGroup.Name) && x.UnitOfMeasurementGroup.Name.ToLower().Trim() == managementProductUOM.GroupName.ToLower().Trim()).FirstOrDefault();

                // If either lookup still finds nothing, the group-detail step is skipped silently
                // and processing goes on to the product.
                if(uomData != null && unitOfMeasurementGroupData != null)
                {
                    if (unitOfMeasurementGroupDetailData == null)
                    {
                        UnitOfMeasurementGroupDetail unitOfMeasurementGroupDetail = new UnitOfMeasurementGroupDetail();
                        unitOfMeasurementGroupDetail.UnitOfMeasurementId = uomData.Id;
                        unitOfMeasurementGroupDetail.UnitOfMeasurementGroupId = unitOfMeasurementGroupData.Id;
                        // An empty Qty is stored as 0. Otherwise Convert.ToDecimal parses it with
                        // the current culture, so "12" gives 12, and text that is not a number
                        // throws into the catch block.
                        unitOfMeasurementGroupDetail.Qty = !string.IsNullOrEmpty(managementProductUOM.Qty) ? Convert.ToDecimal(managementProductUOM.Qty) : 0;

                        unitOfMeasurementGroupDeatailRepository.Add(unitOfMeasurementGroupDetail);
                        unitOfMeasurementGroupDeatailRepository.SaveChanges();
                    }
                    else
                    {
                        unitOfMeasurementGroupDetailData.Qty = !string.IsNullOrEmpty(managementProductUOM.Qty) ? Convert.ToDecimal(managementProductUOM.Qty) : 0;
                        unitOfMeasurementGroupDetailData.UnitOfMeasurementId = uomData.Id;
                        unitOfMeasurementGroupDetailData.UnitOfMeasurementGroupId = unitOfMeasurementGroupData.Id;

                        unitOfMeasurementGroupDeatailRepository.SaveChanges();
                    }
                }

                // The product lookup happens only after the unit, group and detail have been
                // saved, so an unknown or empty EcomProductCode fails the item but keeps those
                // writes.
                ProductDetail productDetailData = productDetailRepository.Query.Where(pd => !string.IsNullOrEmpty(pd.ProductDetailCode) && !string.IsNullOrEmpty(managementProductUOM.EcomProductCode) && pd.ProductDetailCode.ToLower().Trim() == managementProductUOM.EcomProductCode.ToLower().Trim()).FirstOrDefault();
                if (productDetailData == null)
                {
                    saveResult.bContinue = false;
                    msgLog += "<b style='color: red;'>No product found with ProductCode : " + managementProductUOM.EcomProductCode + "</b><br>";
                    logger.Error("No product found with ProductCode : " + managementProductUOM.EcomProductCode);
                    return saveResult;
                }

                // DefaultSalesUnit is optional; when it is empty the product is left untouched and
                // the result still reports bContinue = true.
                if (!string.IsNullOrEmpty(managementProductUOM.DefaultSalesUnit))
                {
                    // The default sales unit can be any unit that is already stored, not only the
                    // one saved by this call; an unknown one fails the item.
                    UnitOfMeasurement defaultSaleUOM = unitOfMeasurementRepository.Query.Where(a => a.Code.Trim().ToUpper() == managementProductUOM.DefaultSalesUnit.Trim().ToUpper()).FirstOrDefault();
                    if(defaultSaleUOM == null)
                    {
                        saveResult.bContinue = false;
                        msgLog += "<b style='color: red;'>No UOM found with DefaultSalesUnit : " + managementProductUOM.DefaultSalesUnit + "</b><br>";
                        logger.Error("No UOM found with DefaultSalesUnit : " + managementProductUOM.DefaultSalesUnit);
                        return saveResult;
                    }

                    // When the group could not be reloaded, the product's default unit and group
                    // are both left unchanged.
                    if(defaultSaleUOM != null && unitOfMeasurementGroupData != null)
                    {
                        productDetailData.UnitOfMeasurementId = defaultSaleUOM.Id;
                        productDetailData.UnitOfMeasurementGroupId = unitOfMeasurementGroupData.Id;

                        productDetailRepository.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception marks the item as failed; changes saved by earlier steps are not
                // undone.
                saveResult.bContinue = false;
                msgLog += "<b style='color: red;'>SaveProductUOMDetails : UomCode : " + managementProductUOM.UomCode + " : " + ex.ToString() + "</b><br>";
                logger.Error("SaveProductUOMDetails : UomCode : " + managementProductUOM.UomCode + " : " + ex.ToString());
            }
          
            return saveResult;
        }
    }
}
