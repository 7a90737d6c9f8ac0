/*
 * Creates or updates a product's back-office link record and resolves the lookup rows it points
 * to. SaveProductBOLinkInformation picks the back-office code, finds or creates the link by that
 * code, and fills the analysis, supplier and manager ids through ProductBOSystemConfiguration. It
 * then saves and maps the product group. ProductBOSystemConfiguration searches the caller's
 * productBOSysConfigs list first and falls back to AddProductBOSystemConfiguration. It appends
 * each new row to that list, so later products in the same batch reuse it. New lookup and group
 * rows, and existing group rows with an empty RoleId, get the Consultant role id read by raw SQL.
 */
using System.Linq;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System.Text.RegularExpressions;
using System.Web;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// Returns the saved link, or null after any exception so the caller skips the product. It
        /// also writes the saved link's Id into productDetail.ProductBOId, and failures are
        /// appended as HTML to the caller's msgLog.
        /// </summary>
        private ProductBackOfficeLink SaveProductBOLinkInformation(ManagementProductDetail productDetail, IProductBackOfficeLinkRepository productBackOfficeLinkRepository, ISubGroupRepository subgroupRepository, ISystemConfigurationRepository systemConfigurationRepository, ECommerceControl eCommerceControl, ERPCredentials erpCredentials, ref string msgLog, List<SystemConfiguration> productBOSysConfigs)
        {
            ProductBackOfficeLink productBackOfficeLink = new ProductBackOfficeLink();

            string productBOCode = productDetail.ProductBOCode;
            string productBOShortDesc = string.Empty;
            try
            {
                productBOShortDesc = string.Empty;
                if (string.IsNullOrEmpty(productBOCode)) productBOCode = productDetail.ProductDetailCode;
                if (erpCredentials.BOSystemId.ToLower() != "astute" && !string.IsNullOrEmpty(productDetail.ProductDetailSKUCode)) productBOCode = productDetail.ProductDetailSKUCode.Trim();
                if (erpCredentials.BOSystemId.ToLower() == "sagev1000" || erpCredentials.BOSystemId.ToLower() == "sagev1000v2" || erpCredentials.BOSystemId.ToLower() == "sagev1000v3" || erpCredentials.BOSystemId.ToLower() == "sagev1000v4") productBOCode = productDetail.ProductDetailCode.Trim();

                // The match ignores case, so "ab1" and "AB1" share one link; if several rows
                // match, the first one returned is used.
                ProductBackOfficeLink productBackOfficeLinkTemp = productBackOfficeLinkRepository.Query.Where(s => s.ProductBOCode.ToLower() == productBOCode.ToLower()).FirstOrDefault();
                if (productBackOfficeLinkTemp == null) productBackOfficeLink = new ProductBackOfficeLink() { ProductBOCode = productBOCode };
                else productBackOfficeLink = productBackOfficeLinkTemp;

                // For each of the ten analysis slots, an empty code resolves to the ".NA" row and
                // an empty description to "Not Applicable", so every slot gets a non-zero-less
                // lookup row instead of a null reference.
                productBackOfficeLink.ProductBOAnalysisCode0Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode0, productDetail.ProductBOAnalysisDescription0).Id;
                productBackOfficeLink.ProductBOAnalysisCode1Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode1, productDetail.ProductBOAnalysisDescription1).Id;
                productBackOfficeLink.ProductBOAnalysisCode2Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode2, productDetail.ProductBOAnalysisDescription2).Id;
                productBackOfficeLink.ProductBOAnalysisCode3Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode3, productDetail.ProductBOAnalysisDescription3).Id;
                productBackOfficeLink.ProductBOAnalysisCode4Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode4, productDetail.ProductBOAnalysisDescription4).Id;
                productBackOfficeLink.ProductBOAnalysisCode5Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode5, productDetail.ProductBOAnalysisDescription5).Id;
                productBackOfficeLink.ProductBOAnalysisCode6Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode6, productDetail.ProductBOAnalysisDescription6).Id;
                productBackOfficeLink.ProductBOAnalysisCode7Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode7, productDetail.ProductBOAnalysisDescription7).Id;
                productBackOfficeLink.ProductBOAnalysisCode8Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode8, productDetail.ProductBOAnalysisDescription8).Id;
                productBackOfficeLink.ProductBOAnalysisCode9Id = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Analysis Codes", productDetail.ProductBOAnalysisCode9, productDetail.ProductBOAnalysisDescription9).Id;
                productBackOfficeLink.ProductBOSupplierId = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "AP Supplier", productDetail.ProductBOSupplierCode, productDetail.ProductBOSupplierName).Id;
                // Manager rows always use the code "PM" and are matched on name too. A blank
                // manager name turns into "Not Applicable" with code ".NA" inside the lookup.
                productBackOfficeLink.ProductBOManagerId = ProductBOSystemConfiguration(systemConfigurationRepository, productBOSysConfigs, "Manager", "PM", productDetail.ProductBOManager).Id;
                decimal productBOBaseSalesPrice = 0;
                // TryParse sets the output to 0 on a null or unparsable string, so a bad price is
                // stored as 0 rather than raising an error.
                decimal.TryParse(productDetail.BasePrice, out productBOBaseSalesPrice);
                productBackOfficeLink.ProductBOBaseSalesPrice = productBOBaseSalesPrice;
                decimal productBOBaseCostPrice = 0;
                decimal.TryParse(productDetail.CostPrice, out productBOBaseCostPrice);
                productBackOfficeLink.ProductBOBaseCostPrice = productBOBaseCostPrice;
                if (!string.IsNullOrEmpty(productDetail.ProductName)) productBOShortDesc = productDetail.ProductName.Trim();
                // The short description is cut to at most 10 characters, so "Widget Deluxe"
                // becomes "Widget Del". An empty name leaves any existing short description
                // unchanged.
                if (!string.IsNullOrEmpty(productBOShortDesc)) productBackOfficeLink.ProductBOShortDesc = productBOShortDesc.Substring(0, productBOShortDesc.Length < 10 ? productBOShortDesc.Length : 10);
                productBackOfficeLink.DateTimeStamp = DateTime.Now;
                // Id 0 marks a link that was created above rather than loaded, and only that kind
                // is added. A loaded link is written by SaveChanges alone.
                if (productBackOfficeLink.Id == 0) productBackOfficeLinkRepository.Add(productBackOfficeLink);
                productBackOfficeLinkRepository.SaveChanges();
                // Id is read after SaveChanges, so a newly added link has its key by this point.
                productDetail.ProductBOId = productBackOfficeLink.Id;

                // Both the group code and the group name come from ProductBOGroupCode, so a new
                // group row stores the same trimmed text in both columns. "100" and "Items" apply
                // only when that code is empty.
                string strItemGroupCode = !string.IsNullOrEmpty(productDetail.ProductBOGroupCode) ? productDetail.ProductBOGroupCode.Trim() : string.Empty;
                string strItemGroupName = !string.IsNullOrEmpty(productDetail.ProductBOGroupCode) ? productDetail.ProductBOGroupCode.Trim() : string.Empty;
                if (string.IsNullOrEmpty(strItemGroupCode)) strItemGroupCode = "100";
                if (string.IsNullOrEmpty(strItemGroupName)) strItemGroupName = "Items";

                if (!string.IsNullOrEmpty(strItemGroupCode))
                {
                    // Group mappings are matched on SystemConfigColumn1 regardless of letter case.
                    SystemConfiguration productGroupSysConfig = systemConfigurationRepository.Query.Where(s => s.SystemConfigType == "Group" && s.MainCategory == "ERP System Setup" && s.SubCategory == "Group Mapping" && s.SystemConfigColumn1.ToUpper() == strItemGroupCode.ToUpper()).FirstOrDefault();
                    
                    // A separate context reads the Consultant role id; if no such role exists,
                    // FirstOrDefault yields Guid.Empty.
                    NORDEMEXDbContext context = new NORDEMEXDbContext(ECommerceConnectionString, ReadUnCommited);
                    var roleForConsultants = context.Database.SqlQuery<Guid>("Select RoleId from aspnet_Roles NOLOCK where RoleName='Consultant'").FirstOrDefault();
                    
                    if (productGroupSysConfig != null)
                    {
                        productBackOfficeLink.ProductBOGroupId = productGroupSysConfig.Id;
                        // Only an empty RoleId is replaced, so a role already set on the group
                        // mapping is kept.
                        productGroupSysConfig.RoleId = productGroupSysConfig.RoleId == Guid.Empty ? roleForConsultants : productGroupSysConfig.RoleId;
                        systemConfigurationRepository.SaveChanges();
                    }
                    else
                    {
                        // Columns 3 to 5 are set to empty strings, and the new group row is given
                        // the Consultant role.
                        productGroupSysConfig = new SystemConfiguration
                        {
                            SystemConfigType = "Group",
                            MainCategory = "ERP System Setup",
                            SubCategory = "Group Mapping",
                            SystemConfigColumn1 = !string.IsNullOrEmpty(strItemGroupCode) ? strItemGroupCode.Trim() : string.Empty,
                            SystemConfigColumn2 = !string.IsNullOrEmpty(strItemGroupName) ? strItemGroupName.Trim() : string.Empty,
                            SystemConfigColumn3 = string.Empty,
                            SystemConfigColumn4 = string.Empty,
                            SystemConfigColumn5 = string.Empty,
                            DateTimeStamp = DateTime.Now,
                            RoleId = roleForConsultants
                        };
                        systemConfigurationRepository.Add(productGroupSysConfig);
                        systemConfigurationRepository.SaveChanges();
                        // The group id is taken after SaveChanges so the new row's key is
                        // available.
                        productBackOfficeLink.ProductBOGroupId = productGroupSysConfig.Id;
                    }
                }
                else
                {
                    msgLog += "<b style='color: red;'>The product backoffice product group code cannot be empty for product : " + productDetail.ProductDetailCode + "</b><br>";
                    logger.Error("The product backoffice product group code cannot be empty for product : " + productDetail.ProductDetailCode);
                    productBackOfficeLink = null;    //ignore this product
                }
            }
            catch (Exception ex)
            {
                // Concatenating ex writes its full ToString text, including the stack trace, into
                // both the HTML log and the logger.
                msgLog += "<b style='color: red;'>Failed to get/set productBO Link information for product : " + productDetail.ProductDetailCode + " " + ex + "</b><br>";
                logger.Error("Failed to get/set productBO Link information for product : " + productDetail.ProductDetailCode + " " + ex);
                productBackOfficeLink = null; //ignore this product
            }
            return productBackOfficeLink;
        }

        /// <summary>
        /// An empty code or description is replaced with ".NA" or "Not Applicable", the same as an
        /// omitted argument. Rows are matched on trimmed, case-insensitive SystemConfigColumn1, and
        /// Manager rows must also match SystemConfigColumn2. For example, Manager with code "PM"
        /// and description "Ops" needs a row whose columns are "PM" and "Ops".
        /// </summary>
        private SystemConfiguration ProductBOSystemConfiguration(ISystemConfigurationRepository systemConfigurationRepository, List<SystemConfiguration> productBOSysConfigs, string sysConfigType, string code = ".NA", string nameDescription = "Not Applicable")
        {
            SystemConfiguration productBOLinkData = new SystemConfiguration();
            if (!string.IsNullOrEmpty(code)) code = code; else code = code = ".NA";
            if (!string.IsNullOrEmpty(nameDescription)) nameDescription = nameDescription; else nameDescription = nameDescription = "Not Applicable";

            if (sysConfigType == "Manager")
            {
                if (nameDescription.ToLower() == "not applicable") code = ".NA";
                productBOLinkData = productBOSysConfigs.Where(x => x.SystemConfigType == sysConfigType && !string.IsNullOrEmpty(x.SystemConfigColumn1) && x.SystemConfigColumn1.ToUpper().Trim() == code.Trim().ToUpper()
                    && !string.IsNullOrEmpty(x.SystemConfigColumn2) && x.SystemConfigColumn2.ToUpper().Trim() == nameDescription.Trim().ToUpper()).FirstOrDefault();
            }
            else
                productBOLinkData = productBOSysConfigs.Where(x => x.SystemConfigType == sysConfigType && !string.IsNullOrEmpty(x.SystemConfigColumn1) && x.SystemConfigColumn1.ToUpper().Trim() == code.Trim().ToUpper()).FirstOrDefault();

            // A miss inserts a new row at once and adds it to the shared list. A later call with
            // the same type and code then finds it in memory instead of inserting a duplicate.
            if (productBOLinkData == null)
            {
                productBOLinkData = AddProductBOSystemConfiguration(systemConfigurationRepository, sysConfigType, code, nameDescription);
                productBOSysConfigs.Add(productBOLinkData);
            }
            else if (productBOLinkData.Id != 0 && !string.IsNullOrEmpty(productBOLinkData.SystemConfigColumn2) && productBOLinkData.SystemConfigColumn2.Trim() != nameDescription.Trim())
            {   //This is to update the config when the analysis or supplier description has been changed
                // The description comparison here is trimmed but case-sensitive, so even a change
                // only in letter case rewrites column 2. Rows with an empty column 2, or not yet
                // saved (Id 0), are left alone. The row is reloaded through the repository by Id
                // before the update.
                SystemConfiguration productBOLinkDataTemp = systemConfigurationRepository.Query.Where(x => x.Id == productBOLinkData.Id).FirstOrDefault();
                productBOLinkDataTemp.SystemConfigColumn2 = nameDescription.Trim();
                systemConfigurationRepository.SaveChanges();
            }

            return productBOLinkData;
        }

        /// <summary>
        /// Manager rows get "ERP System Setup" as SubCategory, while other types use their own type
        /// name, such as "AP Supplier". MainCategory is always "ERP System Setup".
        /// </summary>
        public SystemConfiguration AddProductBOSystemConfiguration(ISystemConfigurationRepository systemConfigurationRepository, string systemConfigType, string code, string nameDescription)
        {
            NORDEMEXDbContext context = new NORDEMEXDbContext(ECommerceConnectionString, ReadUnCommited);
            var roleForConsultants = context.Database.SqlQuery<Guid>("Select RoleId from aspnet_Roles NOLOCK where RoleName='Consultant'").FirstOrDefault();
            SystemConfiguration newProductBOLinkData = new SystemConfiguration
            {
                SystemConfigType = systemConfigType,
                SystemConfigColumn1 = code,
                SystemConfigColumn2 = nameDescription,
                DateTimeStamp = DateTime.Now,
                MainCategory = "ERP System Setup",
                SubCategory = systemConfigType == "Manager" ? "ERP System Setup" : systemConfigType,
                RoleId = roleForConsultants
            };
            systemConfigurationRepository.Add(newProductBOLinkData);
            // The row is saved immediately so that callers reading .Id on the returned row get its
            // key.
            systemConfigurationRepository.SaveChanges();
            return newProductBOLinkData;
        }
    }
}
