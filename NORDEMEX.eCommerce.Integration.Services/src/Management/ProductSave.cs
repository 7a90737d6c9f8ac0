/*
 * Saves one incoming product and its related data into the eCommerce database, using repositories
 * the caller passes in. SaveProductDetails finds or creates the brand, then inserts a new product
 * or updates the matching one, found by code. It then runs a chain of helper saves: back-office
 * link, generic, links, prices, media, filters, visibility, SEO and associations. A shared
 * allowToContinue flag gates the chain, so the first step that returns false skips every later
 * gated step. Messages build up as HTML fragments in the caller's msgLog string. The visibility
 * methods delete the product's visibility rows and rebuild them, creating customer types that are
 * missing.
 */
using AutoMapper;
using log4net;
using Newtonsoft.Json;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using static NORDEMEX.eCommerce.Domain.Enums.ProductMediaTypes;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.Web.Security;
using NORDEMEX.eCommerce.Integration.Services.Management;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// Logger named after the declaring type; all error paths below write here as well as to
        /// msgLog.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so every instance shares it and each constructor call overwrites it; the value
        /// from the most recently constructed instance applies to all of them.
        /// </summary>
        private static bool ReadUnCommited;

        /// <summary>
        /// Stores the connection string and the read-uncommitted choice, then points the
        /// process-wide Membership and Roles providers at the same database.
        /// </summary>
        public ProductSave(string eCommerceConnectionString, bool isReadUnCommited = false)
            : base(eCommerceConnectionString)
        {

            // Assigned to the static field, so constructing a second instance with a different
            // flag changes the behaviour of instances that already exist.
            ReadUnCommited = isReadUnCommited;
            ECommerceConnectionString = eCommerceConnectionString;

            //membership is using hard coded strconnection string, 
            var _sqlConnectionString = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // GetField returns null when the provider type has no private instance field with this
            // name; the provider is then left on its configured connection. Membership.Provider is
            // static, so the change affects every caller in the application domain, not just this
            // instance.
            if (_sqlConnectionString != null)
                _sqlConnectionString.SetValue(Membership.Provider, eCommerceConnectionString);

            // Same reflection step for the role provider, which also keeps its own private
            // connection string field.
            var _sqlRoleConnectionString = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (_sqlRoleConnectionString != null)
                _sqlRoleConnectionString.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        #region PRODUCT DETAILS

        /// <summary>
        /// Returns a SaveResult: bAddedValue or bUpdatedValue tells whether the product was
        /// inserted or updated, ProductId carries the stored Id, and bContinue is true only if
        /// every gated step succeeded. Each step's SaveChanges is separate and nothing here undoes
        /// earlier saves, so a failure part-way leaves the steps before it in the database. Any
        /// exception is caught, logged, and reported as bContinue = false.
        /// </summary>
        public CommonClasses.SaveResult SaveProductDetails(CommonClasses.ManagementProductDetail productDetail, NORDEMEX.eCommerce.Repositories.IProductDetailRepository productDetailRepository, NORDEMEX.eCommerce.Repositories.IProductBackOfficeLinkRepository productBackOfficeLinkRepository, NORDEMEX.eCommerce.Repositories.ISubGroupRepository subgroupRepository, NORDEMEX.eCommerce.Repositories.IBrandRepository brandRepository, NORDEMEX.eCommerce.Repositories.ITypeofGoodsRepository typeofgoodsRepository, NORDEMEX.eCommerce.Repositories.IProductLinkRepository productLinkRepository, NORDEMEX.eCommerce.Repositories.IGroupRepository groupRepository, NORDEMEX.eCommerce.Repositories.IGroupFilterTypeRepository groupFilterTypeRepository, NORDEMEX.eCommerce.Repositories.IFilterTypeRepository filterTypeRepository, NORDEMEX.eCommerce.Repositories.ICompanyDetailRepository companyDetailRepository, NORDEMEX.eCommerce.Repositories.IProductMediaRepository productMediaRepository, NORDEMEX.eCommerce.Repositories.IMediaLibrarysRepository mediaLibrarysRepository, NORDEMEX.eCommerce.Repositories.IProductFilterItemRepository productFilterItemRepository, NORDEMEX.eCommerce.Repositories.IFilterItemRepository filterItemRepository, NORDEMEX.eCommerce.Repositories.IProductVisibilityRepository productVisibiltyRepository, NORDEMEX.eCommerce.Repositories.IProductGenericRepository productGenericRepository, NORDEMEX.eCommerce.Repositories.IProductPriceRepository productPriceRepository, NORDEMEX.eCommerce.Repositories.ICustomerTypeRepository customerTypeRepository, NORDEMEX.eCommerce.Repositories.ISEODetailsRepository seoDetailsRepository, NORDEMEX.eCommerce.Repositories.IProductAssociationRepository productAssociationRepository, NORDEMEX.eCommerce.Repositories.IColourRepository colourRepository, NORDEMEX.eCommerce.Repositories.ISizeGroupingRepository sizeGroupingRepository, NORDEMEX.eCommerce.Repositories.ISizeRepository sizeRepository, NORDEMEX.eCommerce.Repositories.IConfigurationOptionRepository configurationOptionRepository, List<NORDEMEX.eCommerce.Domain.Entities.Currency> currencies, NORDEMEX.eCommerce.Repositories.ISystemConfigurationRepository systemConfigurationRepository, CommonClasses.DefaultProductData defaultProductData, NORDEMEX.eCommerce.Domain.Entities.ECommerceControl eCommerceControl, NORDEMEX.eCommerce.Domain.Entities.CompanyDetail companyDetail, List<NORDEMEX.eCommerce.Domain.Entities.SystemConfiguration> productBOSysConfigs, ERPCredentials erpCredentials, string productImagePath, ref string msgLog, bool importExcel = false, bool isTechnicalSearch = false)
        {
            // Starts as failure so that the early return after a failed mapping reports bContinue
            // = false without further assignment.
            CommonClasses.SaveResult saveResult = new CommonClasses.SaveResult() { bContinue = false };
            bool allowToContinue = false;

            try
            {
                // Filled only for an existing product; it holds the generic code from before this
                // save, so the cleanup further down can tell whether the product moved to a
                // different generic.
                string oldproductGenericCode = string.Empty;
                ProductDetail existingProduct = null;
                ProductBackOfficeLink productBOLink = null;

                // BRAND : create it when it does not exist yet
                var brand = brandRepository.Query.FirstOrDefault(a => a.BrandName.ToUpper() == productDetail.BrandName.Trim().ToUpper());
                // Brand names match without regard to case and after trimming the incoming name.
                // For example, " acme " matches a stored "ACME", so no second brand is created.
                if (brand == null)
                {
                    Brand newBrand = new Brand()
                    {
                        BrandName = productDetail.BrandName.Trim(),
                        BrandShortDescription = productDetail.BrandName.Trim(),
                        BrandDescription = productDetail.BrandName.Trim(),
                        BrandHyperLink = "",
                        BrandDisplayOnHomePageFlag = "Y",
                        DateTimeStamp = DateTime.Now,
                        BrandSortOrder = 0
                    };

                    brandRepository.Add(newBrand);
                    brandRepository.SaveChanges();

                    // Re-read after SaveChanges so that brand refers to the stored row with its
                    // generated Id. If it still returned null, brand.Id below would throw and the
                    // outer catch would report failure.
                    brand = brandRepository.Query.FirstOrDefault(a => a.BrandName.ToUpper() == productDetail.BrandName.Trim().ToUpper());
                }

                productDetail.Brand = brand;
                // Both the navigation property and the foreign key are set, so the mapping and
                // update helpers can use either one.
                productDetail.BrandId = brand.Id;

                // Product codes also match without regard to case; "ab12" finds a stored "AB12"
                // and takes the update branch.
                existingProduct = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.ToUpper() == productDetail.ProductDetailCode.ToUpper());
                if (existingProduct == null)
                {
                    // NEW PRODUCT
                    saveResult.bUpdatedValue = false;
                    saveResult.bAddedValue = true;
                    allowToContinue = true;
                    productDetail.ProductBO = productBOLink;

                    // The back-office link is saved first, and a null result stops every later
                    // step. The returned link is kept only to test for null.
                    productBOLink = SaveProductBOLinkInformation(productDetail, productBackOfficeLinkRepository, subgroupRepository, systemConfigurationRepository, eCommerceControl, erpCredentials, ref msgLog, productBOSysConfigs);
                    allowToContinue = productBOLink != null;

                    // oldproductGenericCode is still empty on this path, so the generic cleanup
                    // further down never runs for a new product.
                    if (allowToContinue)
                        allowToContinue = SaveProductGenericInformation(productDetail, productDetailRepository, productGenericRepository, oldproductGenericCode, ref msgLog);

                    if (allowToContinue)
                    {
                        // On a null mapping the method returns straight away. bContinue is still
                        // false and ProductId is never assigned, so the caller gets no Id.
                        var newProduct = MapManagementProductDetailToProductDetail(productDetail, ref msgLog);
                        if (newProduct == null)
                        {
                            return saveResult;
                        }

                        // The test is written as !(x > 0), so zero or a negative value is also
                        // replaced by the default. For example, UnitOfMeasurementGroupId = 0
                        // becomes defaultProductData.UnitOfMeasurementGroupId.
                        if (!(newProduct.UnitOfMeasurementGroupId > 0))
                            newProduct.UnitOfMeasurementGroupId = defaultProductData.UnitOfMeasurementGroupId;
                        if (!(newProduct.UnitOfMeasurementId > 0))
                            newProduct.UnitOfMeasurementId = defaultProductData.UnitOfMeasurementId;

                        productDetailRepository.Add(newProduct);
                        productDetailRepository.SaveChanges();

                        // The generated Id is copied back onto the incoming object; every later
                        // helper reads productDetail.Id to attach its rows to this product.
                        productDetail.Id = newProduct.Id;
                    }
                }
                else
                {
                    // EXISTING PRODUCT
                    if (existingProduct.ProductGeneric != null)
                        oldproductGenericCode = existingProduct.ProductGeneric.ProductGenericCode;

                    // Unlike the new-product path, a null back-office link is tested on its own
                    // line. The effect is the same: the chain stops.
                    allowToContinue = true;
                    saveResult.bUpdatedValue = true;
                    saveResult.bAddedValue = false;

                    productBOLink = SaveProductBOLinkInformation(productDetail, productBackOfficeLinkRepository, subgroupRepository, systemConfigurationRepository, eCommerceControl, erpCredentials, ref msgLog, productBOSysConfigs);
                    if (productBOLink == null)
                        allowToContinue = false;

                    if (allowToContinue)
                        allowToContinue = SaveProductGenericInformation(productDetail, productDetailRepository, productGenericRepository, oldproductGenericCode, ref msgLog);

                    if (allowToContinue)
                    {
                        // The fill step's result only gates the steps that follow. The
                        // unit-of-measure defaults and SaveChanges below run whatever it returns,
                        // so fields it has already copied are still saved.
                        allowToContinue = FillManagementProductToProductUpdate(existingProduct, productDetail, erpCredentials, ref msgLog);

                        if (!(existingProduct.UnitOfMeasurementGroupId > 0))
                            existingProduct.UnitOfMeasurementGroupId = defaultProductData.UnitOfMeasurementGroupId;
                        if (!(existingProduct.UnitOfMeasurementId > 0))
                            existingProduct.UnitOfMeasurementId = defaultProductData.UnitOfMeasurementId;

                        productDetailRepository.SaveChanges();

                        productDetail.Id = existingProduct.Id;
                    }
                }

                // Set whatever allowToContinue holds; if the new-product path stopped before its
                // insert, this is whatever Id the incoming object already carried.
                saveResult.ProductId = productDetail.Id;

                // remove the old generic when no product uses it anymore
                if (allowToContinue && !string.IsNullOrEmpty(oldproductGenericCode) && productDetail.ProductGeneric != null
                    && oldproductGenericCode != productDetail.ProductGeneric.ProductGenericCode)
                {
                    // Runs after this product's new generic has been saved, so the count excludes
                    // it; zero means no product references the old generic any more.
                    int productsWithOldGeneric = productDetailRepository.Query.Count(a => a.ProductGeneric.ProductGenericCode == oldproductGenericCode);
                    if (productsWithOldGeneric == 0)
                    {
                        // Single throws if the code matches no generic or more than one. The outer
                        // catch then turns that into bContinue = false, even though the product
                        // itself has already been saved.
                        var oldProductGeneric = productGenericRepository.Query.Single(g => g.ProductGenericCode == oldproductGenericCode);
                        productGenericRepository.Delete(oldProductGeneric);
                        productGenericRepository.SaveChanges();
                    }
                }

                // Product links, then prices; each step runs only if every step before it returned
                // true.
                if (allowToContinue)
                    allowToContinue = SaveProductLinkInformation(productDetail, typeofgoodsRepository, productLinkRepository, groupRepository, groupFilterTypeRepository, filterTypeRepository, subgroupRepository, productDetailRepository, ref msgLog);

                if (allowToContinue)
                    allowToContinue = SaveProductPriceInformation(productDetail, companyDetailRepository, productPriceRepository, eCommerceControl, systemConfigurationRepository, currencies, companyDetail, ref msgLog);

                if (allowToContinue)
                {
                    // The media block never changes allowToContinue. A missing image path or media
                    // folder only adds a warning, and the later steps still run.
                    if (!string.IsNullOrEmpty(productImagePath))
                    {
                        // IMAGES
                        var productMediaFolder = mediaLibrarysRepository.Query.SingleOrDefault(m => m.MediaType == "Folder" && m.Name == "Product_Media");
                        // SingleOrDefault returns null when no folder named Product_Media exists,
                        // which leads to the warning branch. Two or more such folders make it
                        // throw, which the outer catch reports as failure.
                        if (productMediaFolder != null)
                        {
                            // The main images are saved first, then up to three alternate images,
                            // each only when its field is non-empty. IsCreateBrand is passed
                            // through to the image helpers unchanged.
                            SaveProductImagesInformation(productMediaFolder, productDetail, productMediaRepository, mediaLibrarysRepository, productDetailRepository, systemConfigurationRepository, productImagePath, ref msgLog, eCommerceControl.IsCreateBrand, importExcel);

                            if (!string.IsNullOrEmpty(productDetail.AltImage1))
                                SaveProductMultipleImagesInformation(productMediaFolder, productDetail, productDetail.AltImage1, productMediaRepository, mediaLibrarysRepository, eCommerceControl.IsCreateBrand, ref msgLog);
                            if (!string.IsNullOrEmpty(productDetail.AltImage2))
                                SaveProductMultipleImagesInformation(productMediaFolder, productDetail, productDetail.AltImage2, productMediaRepository, mediaLibrarysRepository, eCommerceControl.IsCreateBrand, ref msgLog);
                            if (!string.IsNullOrEmpty(productDetail.AltImage3))
                                SaveProductMultipleImagesInformation(productMediaFolder, productDetail, productDetail.AltImage3, productMediaRepository, mediaLibrarysRepository, eCommerceControl.IsCreateBrand, ref msgLog);
                        }
                        else
                        {
                            // Warnings use an amber colour and errors use red, so the HTML log
                            // shows which problems did not stop the save.
                            msgLog = msgLog + "<b style='color: #b78a02;;'>Product_Media media folder not found : " + productDetail.ProductDetailCode.Trim() + " :</b><br>";
                            logger.Error("Product_Media media folder not found : " + productDetail.ProductDetailCode.Trim());
                        }

                        // DOCUMENTS
                        var productDocumentFolder = mediaLibrarysRepository.Query.SingleOrDefault(m => m.MediaType == "Folder" && m.Name == "Product_Document");
                        // Looked up the same way as the image folder: no match leads to a warning,
                        // and duplicates throw.
                        if (productDocumentFolder != null)
                        {
                            SaveProductDocumentsInformation(productDocumentFolder, productDetail, productMediaRepository, mediaLibrarysRepository, productDetailRepository, systemConfigurationRepository, productImagePath, ref msgLog, eCommerceControl.IsCreateBrand, importExcel);

                            // The specification file is attached only for spreadsheet imports
                            // (importExcel). Manual and other documents are attached whenever
                            // their fields are filled.
                            if (importExcel && !string.IsNullOrEmpty(productDetail.ItemSpecFile))
                                SaveProductNonImageMediaInformation(productDocumentFolder, productDetail, productDetail.ItemSpecFile, productMediaRepository, mediaLibrarysRepository, EnumProductMediaType.Specification, ref msgLog);
                            if (!string.IsNullOrEmpty(productDetail.ProductManualDocument))
                                SaveProductNonImageMediaInformation(productDocumentFolder, productDetail, productDetail.ProductManualDocument, productMediaRepository, mediaLibrarysRepository, EnumProductMediaType.Manual, ref msgLog);
                            if (!string.IsNullOrEmpty(productDetail.ProductOtherDocument))
                                SaveProductNonImageMediaInformation(productDocumentFolder, productDetail, productDetail.ProductOtherDocument, productMediaRepository, mediaLibrarysRepository, EnumProductMediaType.Other, ref msgLog);
                        }
                        else
                        {
                            msgLog = msgLog + "<b style='color: #b78a02;;'>Product_Document media folder not found : " + productDetail.ProductDetailCode.Trim() + " :</b><br>";
                            logger.Error("Product_Document media folder not found : " + productDetail.ProductDetailCode.Trim());
                        }
                    }
                    else
                    {
                        // Without an image path neither images nor documents are processed for
                        // this product, but the save still counts as successful.
                        msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save Product information, ProductImagePath is empty. ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("Failed to save Product information, ProductImagePath is empty. ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                    }
                }

                // isTechnicalSearch is passed only to the filter-item step.
                if (allowToContinue)
                    allowToContinue = SaveProductFilterItemsInformation(productDetail, productFilterItemRepository, filterTypeRepository, filterItemRepository, productDetailRepository, systemConfigurationRepository, groupRepository, groupFilterTypeRepository, ref msgLog, isTechnicalSearch);

                if (allowToContinue)
                    allowToContinue = SaveProductVisibility(productDetail, productVisibiltyRepository, customerTypeRepository, eCommerceControl, ref msgLog);

                if (allowToContinue)
                {
                    // SEO details are written only when at least one of title, keywords or
                    // description holds something other than whitespace. When all three are blank,
                    // existing SEO rows are left untouched and allowToContinue keeps its value.
                    if (!string.IsNullOrWhiteSpace(productDetail.MetaTitle) ||
                        !string.IsNullOrWhiteSpace(productDetail.MetaKey) ||
                        !string.IsNullOrWhiteSpace(productDetail.MetaDescription))
                    {
                        allowToContinue = SaveSEODetails(productDetail, seoDetailsRepository, ref msgLog);
                    }
                }

                // Associations come last, so they run only after the product and all its other
                // data have been written.
                if (allowToContinue)
                    allowToContinue = SaveProductAssociations(productDetail, productAssociationRepository, productDetailRepository, productBackOfficeLinkRepository, productGenericRepository, systemConfigurationRepository, defaultProductData, erpCredentials, ref msgLog);
            }
            catch (Exception ex)
            {
                // Any exception from any step or helper lands here. The product code and the
                // exception text go to both msgLog and the logger.
                allowToContinue = false;
                msgLog = msgLog + "<b style='color: red;'>Failed to save Product information : ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + " : " + ErrorExtention.GetException(ex) + "</b><br>";
                logger.Error("Failed to save Prodcutc information" + ErrorExtention.GetException(ex) + " ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
            }

            // The flag stands for the whole chain; a false from any gated step, or an exception,
            // gives the caller bContinue = false.
            saveResult.bContinue = allowToContinue;

            return saveResult;
        }

        #endregion

        #region PRODUCT VISIBILITY 

        /// <summary>
        /// [dbo].[Product_Visibility] : CUSTOMER GROUP CONFIGURATION 
        /// if all ProductVisibility values are empty
        /// then the default visibility group of the control settings is used
        /// else
        /// the following.
        /// </summary>
        private bool SaveProductVisibility(CommonClasses.ManagementProductDetail productDetail, NORDEMEX.eCommerce.Repositories.IProductVisibilityRepository productVisiblityRepository, NORDEMEX.eCommerce.Repositories.ICustomerTypeRepository customerTypeRepository, NORDEMEX.eCommerce.Domain.Entities.ECommerceControl eCommerceControl, ref string msgLog)
        {

            // Stays true unless an exception is caught. A false from a slot call only skips the
            // remaining slots, because the flag is reset before returning.
            bool allowToContinue = true;
            try
            {
                // DeACTIVE all available group in the Product visibility 
                productVisiblityRepository.Query.Where(pv => pv.ProductDetail.Id == productDetail.Id)
                                                .ToList()
                                                .ForEach(productVisiblityRepository.Delete);

                // Every existing visibility row for the product is removed and saved before any
                // row is added. The product therefore ends up with exactly the groups named in
                // this call, and with none if the adding below fails.
                productVisiblityRepository.SaveChanges();

                //if no group : then will have the default group
                if (string.IsNullOrEmpty(productDetail.ProductVisibility1) &&
                    string.IsNullOrEmpty(productDetail.ProductVisibility2) &&
                    string.IsNullOrEmpty(productDetail.ProductVisibility3) &&
                    string.IsNullOrEmpty(productDetail.ProductVisibility4) &&
                    string.IsNullOrEmpty(productDetail.ProductVisibility5)) {                
                        // The default group comes from ProductDefaultVisibilityGroupId in the
                        // control settings. If no customer type has that Id, the product is left
                        // with no visibility rows and no message is written.
                        var defaultCustomerGroupExist = customerTypeRepository.Query.Where(c => c.Id == eCommerceControl.ProductDefaultVisibilityGroupId).FirstOrDefault();
                        if (defaultCustomerGroupExist != null) {
                            // The product is mapped only to read its Id for the new row; a null
                            // mapping ends the method with false.
                            var prod = MapManagementProductToProduct(productDetail, ref msgLog);
                            if (prod == null) {
                                return false;
                            }

                            // The default row is linked by CustomerTypeId, while the slot rows
                            // below are linked through the CustomerType navigation property.
                            ProductVisibility product_visibility = new ProductVisibility()
                            {
                                CustomerTypeId = defaultCustomerGroupExist.Id,
                                DateTimeStamp = DateTime.Now,
                                ProductDetailId = prod.Id
                            };

                            productVisiblityRepository.Add(product_visibility);
                            productVisiblityRepository.SaveChanges();
                        }                    
                    }

                // EXISTING GROUP
                if (!string.IsNullOrEmpty(productDetail.ProductVisibility1))
                {
                    // "Y" turns into the slot number as the group code, and any other value is
                    // itself the code. For example, ProductVisibility2 = "Y" uses group "2" and
                    // ProductVisibility3 = "TRADE" uses group "TRADE". Slots are not
                    // de-duplicated, so the same code in two slots adds two rows.
                    if (productDetail.ProductVisibility1 == "Y")
                        allowToContinue = SaveProductVisibility(productDetail, "1", productVisiblityRepository, customerTypeRepository, ref msgLog);
                    else
                        allowToContinue = SaveProductVisibility(productDetail, productDetail.ProductVisibility1, productVisiblityRepository, customerTypeRepository, ref msgLog);
                }

                if (allowToContinue && !string.IsNullOrEmpty(productDetail.ProductVisibility2))
                {
                    if (productDetail.ProductVisibility2 == "Y")
                        allowToContinue = SaveProductVisibility(productDetail, "2", productVisiblityRepository, customerTypeRepository, ref msgLog);
                    else
                        allowToContinue = SaveProductVisibility(productDetail, productDetail.ProductVisibility2, productVisiblityRepository, customerTypeRepository, ref msgLog);
                }

                if (allowToContinue && !string.IsNullOrEmpty(productDetail.ProductVisibility3))
                {
                    if (productDetail.ProductVisibility3 == "Y")
                        allowToContinue = SaveProductVisibility(productDetail, "3", productVisiblityRepository, customerTypeRepository, ref msgLog);
                    else
                        allowToContinue = SaveProductVisibility(productDetail, productDetail.ProductVisibility3, productVisiblityRepository, customerTypeRepository, ref msgLog);
                }

                if (allowToContinue && !string.IsNullOrEmpty(productDetail.ProductVisibility4))
                {
                    if (productDetail.ProductVisibility4 == "Y")
                        allowToContinue = SaveProductVisibility(productDetail, "4", productVisiblityRepository, customerTypeRepository, ref msgLog);
                    else
                        allowToContinue = SaveProductVisibility(productDetail, productDetail.ProductVisibility4, productVisiblityRepository, customerTypeRepository, ref msgLog);
                }

                if (allowToContinue && !string.IsNullOrEmpty(productDetail.ProductVisibility5))
                {
                    if (productDetail.ProductVisibility5 == "Y")
                        allowToContinue = SaveProductVisibility(productDetail, "5", productVisiblityRepository, customerTypeRepository, ref msgLog);
                    else
                        allowToContinue = SaveProductVisibility(productDetail, productDetail.ProductVisibility5, productVisiblityRepository, customerTypeRepository, ref msgLog);
                }

                // Forces success once all slots have been tried, so a slot that returned false is
                // not passed on to SaveProductDetails. Only exceptions caught below stop the
                // chain.
                allowToContinue = true;
            }
            catch (EntityException ex)
            {
                // Entity Framework provider errors are caught before the general handler, so the
                // log text shows which kind of failure it was.
                allowToContinue = false;
                logger.Error("Debug 9 Failed to write Product_Visibility for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
                msgLog = msgLog + "<b style='color: red;'>Debug 9 Failed to write Product_Visibility for Product Code : " + productDetail.ProductDetailCode.Trim() + ex + "</b><br>";
            }
            catch (Exception ex)
            {
                allowToContinue = false;
                logger.Error("Debug 10 Failed to write Product_Visibility  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
                msgLog = msgLog + "<b style='color: red;'>Debug 10 Failed to write Product_Visibility  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex + "</b><br>";
            }

            return allowToContinue;

        }

        /// <summary>
        /// Adds one visibility row that links the product to the customer type with the given code.
        /// The customer type is created first if it does not exist. It returns true once the row is
        /// saved, and false if the mapping returns null or an exception is caught.
        /// </summary>
        private bool SaveProductVisibility(CommonClasses.ManagementProductDetail productDetail, string productVisibilityCode, NORDEMEX.eCommerce.Repositories.IProductVisibilityRepository productVisiblityRepository, NORDEMEX.eCommerce.Repositories.ICustomerTypeRepository customerTypeRepository, ref string msgLog)
        {
            bool bAddValue = false;
            try
            {
                // Both sides are lowercased and trimmed, so " Trade " finds a stored "trade" and
                // no duplicate group is made.
                var customerType = customerTypeRepository.Query.Where(c => c.Code.ToLower().Trim() == productVisibilityCode.ToLower().Trim()).FirstOrDefault();
                if (customerType == null)
                {

                    // A missing group is created as a visibility group with all promotion and
                    // home-page panel flags off; its code and description are the trimmed input.
                    customerType = new CustomerType();
                    customerType.Code = productVisibilityCode.Trim();
                    customerType.Description = productVisibilityCode.Trim();
                    customerType.PromotionGroup = false;
                    customerType.HomePageFeaturePanel1 = false;
                    customerType.HomePageFeaturePanel2 = false;
                    customerType.HomePageFeaturePanel3 = false;
                    customerType.HomePageFeaturePanel4 = false;
                    customerType.GroupType = "VisibilityGroup";
                    customerType.DateTimeStamp = DateTime.Now;

                    customerTypeRepository.Add(customerType);
                    customerTypeRepository.SaveChanges();

                }

              
                // customerType cannot be null here, because the branch above creates it whenever
                // the lookup finds nothing.
                if (customerType != null)
                {
                   
                    // As in the default-group branch, the mapping is used only to get the product
                    // Id; a null mapping returns false without writing a row.
                    var prod = MapManagementProductToProduct(productDetail, ref msgLog);
                    if (prod == null)
                    {
                        return false;
                    }

                    // The new row points at the CustomerType object itself rather than an Id, so a
                    // group created just above is linked through the same tracked entity.
                    ProductVisibility product_visibility = new ProductVisibility()
                    {
                        CustomerType = customerType,
                        DateTimeStamp = DateTime.Now,
                        ProductDetailId = prod.Id
                    };

                    productVisiblityRepository.Add(product_visibility);
                    productVisiblityRepository.SaveChanges();
                }

                // Reached only after the row has been saved; the catch below turns any exception
                // into false and logs it.
                bAddValue = true;
            }
            catch (Exception ex)
            {
                logger.Error("Failed to write Product_Visibility  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
                msgLog = msgLog + "<b style='color: red;'>Debug 10 Failed to write Product_Visibility  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex + "</b><br>";
                bAddValue = false;
            }

            return bAddValue;

        }

        /// <summary>
        /// Returns the customerType passed in when it is not null. Otherwise it creates and saves a
        /// new visibility group with the given code, all flags off, and returns it. Unlike the
        /// lookup in SaveProductVisibility, the code is stored exactly as given, without trimming.
        /// </summary>
        private static CustomerType AddCustomerVisibilityGroup(NORDEMEX.eCommerce.Repositories.ICustomerTypeRepository customerTypeRepository, string code, CustomerType customerType)
        {
            if (customerType == null)
            {
                customerType = new CustomerType();
                customerType.Code = code;
                customerType.Description = code;
                customerType.PromotionGroup = false;
                customerType.HomePageFeaturePanel1 = false;
                customerType.HomePageFeaturePanel2 = false;
                customerType.HomePageFeaturePanel3 = false;
                customerType.HomePageFeaturePanel4 = false;
                customerType.GroupType = "VisibilityGroup";
                customerType.DateTimeStamp = DateTime.Now;

                customerTypeRepository.Add(customerType);
                customerTypeRepository.SaveChanges();

            }
            return customerType;
        }


        #endregion
    }
}
