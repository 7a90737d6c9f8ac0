/*
 * Builds a Google Merchant product feed as a tab-separated file named GoogleProducts.txt in the
 * site's ProductExport folder, and records each run as a DataExchange with an HTML audit message.
 * GoogleMerchantFeedUpdateFile checks the service configuration, the schedule and any pending
 * exchange record, then reads the merchant settings through GetMerchantApiDetails and stores the
 * country and language in fields. GetMerchantProducts then filters the product details and passes
 * each one through FillProductDetails and GenerateProduct, collecting the results in a DataTable
 * that WriteToTABFile writes out. Shared state is the MessageLog text, the added and failed
 * counters, and the country field, which must be set before GetMerchantProducts runs.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    #region Using Directives

    using AutoMapper;
    using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Integration.Services.Helpers;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using log4net;

    #endregion Using Directives

    /// <summary>
    /// Runs one feed-generation job. Its methods share instance state, so one instance is expected
    /// to serve one run at a time.
    /// </summary>
    internal class GoogleMerchantFeedManagement : ManagementBase
    {
        #region Private Properties

        /// <summary>
        /// All repositories below are built over the single context that the constructor creates,
        /// so a SaveChanges on any one of them goes through that shared context.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private ILanguageRepository languageRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IProductLinkRepository productLinkRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICustomerTypeLinkRepository customerTypeLinkRepository { get; set; }
        private ITypeofGoodsRepository typeofGoodsRepository { get; set; }
        private IUserRepository userRepository { get; set; }
        private ILanguageDescriptionRepository languageDescriptionRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Running totals that the finally block of GoogleMerchantFeedUpdateFile reports. Only
        /// their initializers set them to zero. Any failure makes the run's status Error.
        /// </summary>
        private int addedProductCount = 0;
        private int failedToAddProductCount = 0;
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set from the merchant settings in GoogleMerchantFeedUpdateFile and read later by
        /// GetMerchantProducts, which takes the feed's country code from it. They stay null until a
        /// run has resolved them.
        /// </summary>
        private Country country = null;
        private Languages language = null;

        #endregion Private Properties

        #region Constructor

        /// <summary>
        /// Creates one context and wires every repository to it, and creates the MessageLog that
        /// later becomes the audit text.
        /// </summary>
        public GoogleMerchantFeedManagement(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();

            countryRepository = new CountryRepository(dbContext);
            languageRepository = new LanguageRepository(dbContext);
            productLinkRepository = new ProductLinkRepository(dbContext);
            typeofGoodsRepository = new TypeofGoodsRepository(dbContext);
            productDetailRepository = new ProductDetailRepository(dbContext);
            userRepository = new UserRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            customerTypeLinkRepository = new CustomerTypeLinkRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
            accountRepository = new AccountRepository(dbContext);
            MessageLog = new StringBuilder();
            languageDescriptionRepository = new LanguageDescriptionRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        #endregion Constructor

        #region Googlefeed update Method

        /// <summary>
        /// Returns Success true with an explanatory message when the job is disabled, not yet due
        /// or still running. It returns false when the merchant settings are incomplete or an
        /// exception occurs. Only a completed write gives Success true with the "updated
        /// successfully" message.
        /// </summary>
        public Response GoogleMerchantFeedUpdateFile()
        {
            Response response = new Response();
            response.Success = false;
            response.Message = "Update GoogleProductFeeds operation failed";

            MessageLog.Clear();

            DataExchange dataExchangeLog = null;

            // Only an enabled row whose ServiceType, upper-cased, equals "NORDEMEXTasks" and whose
            // name is "UpdateGoogleProductFeeds" is matched. Because the comparison value contains
            // lower-case letters, whether any row matches depends on how the query provider
            // evaluates ToUpper and compares strings.
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "UpdateGoogleProductFeeds").FirstOrDefault();

            dataExchangeLog = new DataExchange();

            if (serviceConfiguration == null)
            {
                response.Success = true;
                response.Message = "Update GoogleProductFeeds Not Enabled";

                return response;
            }

            // The schedule decision is made by GetJobRunTime from the configuration row. A false
            // result ends the call before any file or database work.
            bool isRunnable = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!isRunnable)
            {
                response.Success = true;
                response.Message = "Update GoogleProductFeeds Not Due to run yet";

                return response;
            }

            // A pending exchange for this service is treated as a run in progress. For example, a
            // pending record stamped 30 hours ago is deleted and this run continues, while one
            // stamped 2 hours ago ends the call with "Still Running".
            var existingDataExchange = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Pending).FirstOrDefault();

            if (existingDataExchange != null)
            {
                if (existingDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(existingDataExchange);
                }
                else
                {
                    response.Success = true;
                    response.Message = "Update GoogleProductFeeds Still Running";

                    return response;
                }
            }

            #region Productfeed file update task

            try
            {
                // Ensures the export folder under the system physical path exists before the file
                // is deleted or written there.
                if (!Directory.Exists(Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "ProductExport")))
                    Directory.CreateDirectory(Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "ProductExport"));

                // The exchange record is saved before any feed work so that it exists for the
                // audit and status updates in the finally block.
                GetCommonUtils().InitializeDataExchange(dataExchangeLog, "UpdateGoogleProductFeeds", "NORDEMEXTasks");

                dataExchangeLog.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchangeLog);
                dataExchangeRepository.SaveChanges();

                string filepath = Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "ProductExport");
                string filename = string.Format("GoogleProducts.txt");
                string completepath = filepath + "\\" + filename;

                // Any previous feed file is removed first. If the run then fails before
                // WriteToTABFile, no file remains.
                if (File.Exists(completepath))
                    File.Delete(completepath);

                // Each configuration check below returns early from inside the try, so the finally
                // block still writes the audit and status for these returns.
                var merchantDetails = GetMerchantApiDetails(systemConfigurationRepository);
                if (merchantDetails != null)
                {
                    if (string.IsNullOrEmpty(merchantDetails.SiteURL))
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Site URL does not exist. please update merchant configuration details in system configuration.</b><br>");
                        response.Message = "Site URL does not exist. please update merchant configuration details in system configuration.";
                        logger.Info(response.Message);
                        return response;
                    }

                    // Lookups use the ids parsed from the configuration row. An unparsable id
                    // becomes 0, which fails here unless a row with id 0 exists.
                    country = countryRepository.Query.Where(s => s.Id == merchantDetails.CountryId).FirstOrDefault();
                    if (country == null)
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Country does not exist. please update merchant configuration details in system configuration.</b><br>");
                        response.Message = "Country does not exist. please update merchant configuration details in system configuration.";
                        logger.Info(response.Message);
                        return response;
                    }
                    language = languageRepository.Query.Where(s => s.Id == merchantDetails.LanguageId).FirstOrDefault();
                    if (language == null)
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Language does not exist. please update merchant configuration details in system configuration.</b><br>");
                        response.Message = "Language does not exist. please update merchant configuration details in system configuration.";
                        logger.Info(response.Message);
                        return response;
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'> Merchant configuration details does not exist in system configuration.</b><br>");
                    response.Message = "Merchant configuration details does not exist in system configuration.";
                    logger.Info(response.Message);
                    return response;
                }

                // GetMerchantProducts reads the country field set above and updates both counters.
                // WriteToTABFile then writes the header and one line per table row.
                DataTable xml = GetMerchantProducts(merchantDetails);
                WriteToTABFile(xml, completepath);

                response.Success = true;
                response.Message = "Google Product Feed File updated successfully on server.";
                logger.Info(response.Message);
            }
            catch (Exception ex)
            {
                // The exception is logged and counted as a failure. The summary and status are
                // still recorded by the finally block below.
                response.Success = false;
                // Adding to the failure count here makes the finally block mark the exchange as
                // Error.
                failedToAddProductCount = failedToAddProductCount + 1;
                MessageLog.AppendLine("<b style='color: red;'> Failed to update Google product feed file. " + ex + "</b><br>");
                logger.Info(ex);
            }
            finally
            {
                // This runs after the early returns inside the try as well as after success or
                // failure. The audit text gathers every MessageLog line from this run, including
                // the summary appended here.
                if (dataExchangeLog != null && dataExchangeRepository != null)
                {
                    DataExchangeAudit auditObj = new DataExchangeAudit();

                    MessageLog.AppendLine("------ Summary -------<br>");
                    MessageLog.AppendLine("<b style='color: green;'> Number of new products added to feed file : " + addedProductCount + "</b><br>");
                    MessageLog.AppendLine("<b style='color: red;'> Number of new products failed to be added to feed file : " + failedToAddProductCount + "</b><br>");

                    logger.Info("------ Summary -------");
                    logger.Info("Number of new products added to feed file : " + addedProductCount);
                    logger.Info("Number of new products failed to be added to feed file : " + failedToAddProductCount);

                    auditObj.AuditMessage = MessageLog.ToString();
                    auditObj.DateTimeStamp = DateTime.Now;

                    // The audit is attached through the exchange's collection. Saving through the
                    // audit repository persists it via the shared context.
                    dataExchangeLog.DataExchangeAudits.Add(auditObj);
                    dataExchangeAuditRepository.SaveChanges();

                    // The status depends only on the failure counter. A run that returned early
                    // for missing configuration with no failures counted is recorded as Success.
                    if (failedToAddProductCount > 0)
                    {
                        dataExchangeLog.Status = DataExchangeStatusType.Error;

                        // With UpdateDateTimeOnFailure set to 1, a failed run is stamped with the
                        // current time. Otherwise the exchange and the service's latest-update
                        // stamps are set one day back, while DateTimeStamp still gets the current
                        // time.
                        if (serviceConfiguration.UpdateDateTimeOnFailure == 1)
                        {
                            dataExchangeLog.LastUpdateTimeStamp = DateTime.Now;
                            serviceConfiguration.DateTimeStamp = DateTime.Now;
                            serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                        }
                        else
                        {
                            dataExchangeLog.LastUpdateTimeStamp = DateTime.Now.AddDays(-1);
                            serviceConfiguration.DateTimeStamp = DateTime.Now;
                            serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                        }
                    }
                    else
                    {
                        // Only this branch calls SaveChanges on the exchange repository. The Error
                        // branch relies on the service configuration save below to flush the
                        // shared context.
                        dataExchangeLog.Status = DataExchangeStatusType.Success;
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                        serviceConfiguration.DateTimeStamp = DateTime.Now;
                        dataExchangeLog.LastUpdateTimeStamp = DateTime.Now;

                        dataExchangeRepository.SaveChanges();
                    }

                    // serviceConfiguration was already checked for null before the try, so this
                    // save happens on every pass through the finally block.
                    if (serviceConfiguration != null)
                    {
                        serviceConfigurationRepository.SaveChanges();
                    }
                }
            }

            #endregion Productfeed file update task

            return response;
        }

        #endregion Googlefeed update Method

        #region Product Methodfeilds

        /// <summary>
        /// Maps a product detail into the merchant account shape and fills in price, tax, brand,
        /// type of goods, image, link, shipping, offer id and taxonomy. Any problem sets Id to -1
        /// but processing continues, so all of the product's problems are logged. An exception also
        /// sets -1, and the caller skips products marked this way.
        /// </summary>
        private ProductDetailMerchantAccount FillProductDetails(ProductDetail product, bool GenericProducts, string SiteURL, User defaultCashAccountUser)
        {
            ProductDetailMerchantAccount newproduct = new ProductDetailMerchantAccount();

            try
            {
                // Uses AutoMapper's static API to register the map on each call before mapping the
                // product.
                Mapper.CreateMap<ProductDetail, ProductDetailMerchantAccount>();
                newproduct = Mapper.Map<ProductDetail, ProductDetailMerchantAccount>(product);

                string name = product.ProductDetailName;
                string description = newproduct.ProductDetailDescription;

                newproduct.ProductDetailCode = product.ProductDetailCode;

                // In generic mode the generic name and description replace the detail's own
                // values, but only when they are not empty. Otherwise the detail values are kept.
                if (GenericProducts)
                {
                    if (newproduct.ProductGeneric != null)
                    {
                        if (!string.IsNullOrEmpty(newproduct.ProductGeneric.ProductGenericName))
                            name = newproduct.ProductGeneric.ProductGenericName;
                        if (!string.IsNullOrEmpty(newproduct.ProductGeneric.ProductGenericDescription))
                            description = newproduct.ProductGeneric.ProductGenericDescription;
                    }
                }

                newproduct.ProductDetailName = name;
                newproduct.ProductDetailDescription = description;

                CompanyDetail company = companyDetailRepository.Query.FirstOrDefault();

                // The price comes from the common pricing call for this product code and the
                // default cash account user, with the remaining arguments fixed. The VAT-inclusive
                // sale price is stored as text.
                GetSalePriceAndPromotions price = GetCommonUtils().GetPriceAndPromotionsMethod("L", defaultCashAccountUser, "AR", defaultCashAccountUser.Account.AccountCode, product.ProductDetailCode, "01", 1, "EA", ManagementBase.MakeRandomString(25), false, ERPCredentials.BOSystemId);

                decimal value = price.SalesPriceIncVat;
                newproduct.Price = value.ToString();

                // For the generic default detail, the price becomes the lowest VAT-inclusive price
                // among all details sharing its ProductGenericId. For example, variants priced
                // 12.50, 9.99 and 15.00 give "9.99".
                if (newproduct.ProductDetailGenericDefaultFlag == "Y")
                {
                    List<ProductDetail> prd = productDetailRepository.Query.Where(s => s.ProductGenericId == product.ProductGenericId).ToList();

                    if (prd.Count > 0)
                    {
                        List<GenericItems> items = new List<GenericItems>();

                        foreach (var p in prd)
                        {
                            price = GetCommonUtils().GetPriceAndPromotionsMethod("L", defaultCashAccountUser, "AR", defaultCashAccountUser.Account.AccountCode, p.ProductDetailCode, "01", 1, "EA", ManagementBase.MakeRandomString(25), false, ERPCredentials.BOSystemId);
                            decimal subvalue = price.SalesPriceIncVat;

                            items.Add(new GenericItems()
                            {
                                Id = p.Id,
                                Price = subvalue
                            });
                        }

                        newproduct.Price = items.Min(s => s.Price).ToString();
                    }
                }

                // The tax code id points at a system configuration row whose SystemConfigColumn3
                // holds the rate. An unparsable rate becomes 0. A missing row, or an id of 0 or
                // less, marks the product as failed.
                if (newproduct.ProductDetailTaxCodeLookupId > 0)
                {
                    var Tax = systemConfigurationRepository.Query.Where(s => s.Id == newproduct.ProductDetailTaxCodeLookupId).FirstOrDefault();

                    if (Tax != null)
                    {
                        decimal taxvalue = 0;
                        decimal.TryParse(Tax.SystemConfigColumn3, out taxvalue);
                        newproduct.TaxValue = taxvalue;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Failed to Fill ProductDetails Product tax not found : " + newproduct.ProductDetailCode + "</b><br>");
                        newproduct.Id = -1;
                        logger.Info("Failed to Fill ProductDetails. Product tax not found : " + newproduct.ProductDetailCode);
                    }
                }
                else
                {
                    newproduct.Id = -1;
                    MessageLog.AppendLine("<b style='color: red;'> Failed to Fill ProductDetails Product tax not found : " + newproduct.ProductDetailCode + "</b><br>");
                    logger.Info("Failed to Fill ProductDetails. Product tax not found : " + newproduct.ProductDetailCode);
                }

                // The brand name is copied from the mapped Brand navigation. Without a brand the
                // product is failed.
                if (newproduct.Brand != null)
                {
                    newproduct.BrandName = newproduct.Brand.BrandName;
                }
                else
                {
                    newproduct.Id = -1;
                    MessageLog.AppendLine("<b style='color: red;'> Failed to Fill ProductDetails Product brand not found : " + newproduct.ProductDetailCode + "</b><br>");
                    logger.Info("Failed to Fill ProductDetails. Product brand not found : " + newproduct.ProductDetailCode);
                }

                string TypeofGoods = string.Empty;
                string TypeofGooddNames = string.Empty;

                // Gathers the type-of-goods ids from product links matching newproduct.Id as a
                // comma list, then resolves each to a name. Ids with no type-of-goods row are
                // skipped. For example, links to ids 4 and 7 give "4,7", then "Toys,Games" if both
                // names exist.
                List<ProductLink> ProductLinks = productLinkRepository.Query.Where(s => s.ProductDetailId == newproduct.Id).ToList();

                if (ProductLinks.Count > 0)
                {
                    foreach (ProductLink pr in ProductLinks)
                    {
                        TypeofGoods = TypeofGoods + pr.TypeofGoodsId + ",";
                    }
                    TypeofGoods = TypeofGoods.TrimEnd(',');
                }

                if (!string.IsNullOrEmpty(TypeofGoods))
                {
                    List<string> Typeofgoodids = TypeofGoods.Split(',').ToList();

                    foreach (string s in Typeofgoodids)
                    {
                        int Id = Convert.ToInt32(s);

                        TypeofGood Tog = typeofGoodsRepository.Query.Where(s1 => s1.Id == Id).FirstOrDefault();

                        if (Tog != null)
                        {
                            TypeofGooddNames = TypeofGooddNames + Tog.TypeofGoodsName + ",";
                        }
                    }

                    TypeofGooddNames = TypeofGooddNames.TrimEnd(',');
                }

                newproduct.TypeOfGoods = TypeofGooddNames;

                // Only the first media entry is used. The image URL is SiteURL, the folder path
                // and the file name joined with no separator added, so the folder path must supply
                // its own slashes.
                if (product.ProductMediaList.Count > 0)
                {
                    ProductMedia media = product.ProductMediaList.FirstOrDefault();

                    if (media != null && media.MediaLibrary != null)
                    {
                        newproduct.ImageLink = SiteURL + media.MediaLibrary.FolderPath + media.MediaLibrary.Name;
                    }
                    else
                    {
                        newproduct.Id = -1;
                        MessageLog.AppendLine("<b style='color: red;'> Missing Image for Product : " + newproduct.ProductDetailCode + "</b><br>");
                    }
                }
                else
                {
                    newproduct.Id = -1;
                    MessageLog.AppendLine("<b style='color: red;'> Missing Image for Product : " + newproduct.ProductDetailCode + "</b><br>");
                }

                // The product URL is SiteURL, a slash, and the product's primary slug.
                newproduct.ProductLink = SiteURL + "/" + product.GetPrimarySlug();

                // Shipping is free unless a "PriceOverFreeDelivery" row exists and the item price
                // is below its threshold. SystemConfigColumn1 is the threshold and
                // SystemConfigColumn2 the fee. For example, with a threshold of 50 and a fee of
                // 4.95, a price of "39.99" gives "Standard shipping" at "4.95", while "50" stays
                // free at "0".
                var shippingfee = systemConfigurationRepository.Query.Where(s => s.MainCategory == "Shipping Settings" && s.SubCategory == "Free Delivery Settings" && s.SystemConfigType == "PriceOverFreeDelivery").FirstOrDefault();

                string shippingService = "Free shipping";
                string shippingValue = "0";

                if (shippingfee != null)
                {
                    decimal freedeliveryPrice = 0;
                    decimal shippingfeePrice = 0;
                    decimal itemPrice = 0;

                    decimal.TryParse(shippingfee.SystemConfigColumn1, out freedeliveryPrice);
                    decimal.TryParse(shippingfee.SystemConfigColumn2, out shippingfeePrice);
                    // A price that fails to parse counts as 0, so it falls below any positive
                    // threshold and gets standard shipping.
                    decimal.TryParse(newproduct.Price, out itemPrice);

                    if (itemPrice < freedeliveryPrice)
                    {
                        shippingService = "Standard shipping";
                        shippingValue = shippingfeePrice.ToString();
                    }
                }
                else
                {
                    // Without the shipping row the product is failed, but the free-shipping
                    // defaults are still assigned below.
                    newproduct.Id = -1;
                    MessageLog.AppendLine("<b style='color: red;'> Please add system configuration row for shipping in database with SystemConfigType='Price Over Free Delivery'." + newproduct.ProductDetailCode + "</b><br>");
                }

                newproduct.ShippingService = shippingService;
                newproduct.ShippingValue = shippingValue;

                // The offer id is "product#" followed by the trimmed product code. For example,
                // code " AB12 " gives "product#AB12".
                newproduct.OfferId = "product#" + newproduct.ProductDetailCode.Trim();

                string Taxonomy = string.Empty;

                // The taxonomy comes from the primary product link. The subgroup's Google taxonomy
                // overrides the group's unless the subgroup is named "N/A" or has no taxonomy
                // entry. An empty result leaves Taxonomy as mapped.
                if (newproduct.ProductLinks.Count > 0)
                {
                    ProductLink link = newproduct.ProductLinks.Where(s => s.ProductLinkPrimaryRecordFlag == "Y").FirstOrDefault();
                    if (link != null)
                    {
                        if (link.Group != null)
                        {
                            if (link.Group.GoogleTaxonomyGroup != null)
                            {
                                Taxonomy = link.Group.GoogleTaxonomyGroup.DictionaryColumn1;
                            }
                        }

                        if (link.SubGroup != null)
                        {
                            if (link.SubGroup.SubGroupName != "N/A")
                            {
                                if (link.SubGroup.GoogleTaxonomySubGroup != null)
                                {
                                    Taxonomy = link.SubGroup.GoogleTaxonomySubGroup.DictionaryColumn1;
                                }
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(Taxonomy))
                    newproduct.Taxonomy = Taxonomy;
            }
            catch (Exception ex)
            {
                // Any exception marks the product as failed and logs it. The partly filled object
                // is still returned.
                newproduct.Id = -1;
                MessageLog.AppendLine("<b style='color: red;'> Failed to MapManagementProductDetailToProductDetail. " + ex + "</b><br>");
            }

            return newproduct;
        }

        #endregion Product Methodfeilds

        #region Get Merchant Products

        /// <summary>
        /// Returns an empty table when the anonymous account setting or its price user is missing.
        /// Otherwise it returns one row per product that passed both FillProductDetails and
        /// GenerateProduct, and it updates the added and failed counters for every product
        /// examined.
        /// </summary>
        public DataTable GetMerchantProducts(MerchantApiDetails merchantDetails)
        {
            var B2CAnonymUserAccount = GetB2CAnonymUserAccount(systemConfigurationRepository);

            int accountId = 0;

            if (B2CAnonymUserAccount != null)
            {
                // SystemConfigColumn2 of the anonymous account row gives the user whose account id
                // is used for the customer type lookup. Pricing uses a different user, read from
                // SystemConfigColumn3 further down.
                int defaultCashAccountUserId = Convert.ToInt32(B2CAnonymUserAccount.SystemConfigColumn2);
                var defaultCashAccountUser = userRepository.Query.Where(s => s.Id == defaultCashAccountUserId).FirstOrDefault();
                accountId = defaultCashAccountUser.Account.Id;
            }
            else
            {
                MessageLog.AppendLine("<b style='color: red;'>Default Cash Account Code in System Config data not found. so product prices will not found.</b><br>");
                return new DataTable();
            }

            int CustomertypeId = 0;
            CustomerTypeLink CustomerType = customerTypeLinkRepository.Query.Where(s => s.CustomerId == accountId).FirstOrDefault();

            if (CustomerType != null)
            {
                CustomertypeId = CustomerType.CustomerTypeId;
            }

            // Starts from active, for-sale details. The in-stock and generic-default filters below
            // narrow this list only when the merchant settings enable them.
            List<ProductDetail> products = productDetailRepository.Query.Where(s => s.ProductDetailActiveFlag == "Y" && s.ProductDetailAvailableForSaleFlag == "Y").ToList();
            bool IncludeOnlyInstock = false;
            bool GenericProductsOnly = false;

            string Currency = string.Empty;
            string SiteURL = string.Empty;

            if (merchantDetails != null)
            {
                IncludeOnlyInstock = merchantDetails.IncludeOnlyInstock;
                GenericProductsOnly = merchantDetails.genericProductsOnly;
                SiteURL = merchantDetails.SiteURL;
                // The country's two-letter ISO code is used both as the feed's target country and
                // as the shipping and tax country.
                if (country != null)
                    Currency = country.ISOCountryCode2;
            }

            List<Product> googleProducts = new List<Product>();

            if (IncludeOnlyInstock)
            {
                products = products.Where(s => s.ProductDetailStockAvailableFlag == "Y").ToList();
            }

            if (GenericProductsOnly)
            {
                products = products.Where(s => s.ProductDetailGenericDefaultFlag == "Y").ToList();
            }

            int userId = 0;
            // An unparsable SystemConfigColumn3 gives user id 0, which normally finds no user and
            // ends with an empty table.
            int.TryParse(B2CAnonymUserAccount.SystemConfigColumn3, out userId);

            var defaultCashAccountUser1 = userRepository.Query.Where(s => s.Id == userId).FirstOrDefault();

            if (defaultCashAccountUser1 == null)
            {
                MessageLog.AppendLine("<b style='color: red;'>Default Cash Account Code User not found. so product prices will not found.</b><br>");
                return new DataTable();
            }

            foreach (ProductDetail p in products)
            {
                bool IsSuccessful = false;
                // A product counts as added only if FillProductDetails did not return Id -1 and
                // GenerateProduct did not return id "Error". Every other product is counted as
                // failed.
                ProductDetailMerchantAccount pd = FillProductDetails(p, GenericProductsOnly, SiteURL, defaultCashAccountUser1);

                if (pd.Id == -1)
                    IsSuccessful = false;
                else
                    IsSuccessful = true;

                Product googleProduct = new Product();

                if (IsSuccessful)
                {
                    googleProduct = GenerateProduct(pd, merchantDetails.LanguageId, GenericProductsOnly, Currency);
                }

                if (IsSuccessful)
                {
                    if (googleProduct != null)
                    {
                        if (googleProduct.id == "Error")
                        {
                            IsSuccessful = false;
                        }
                    }
                }

                if (IsSuccessful)
                {
                    // Only products with a price object are put into the feed, but the added count
                    // is based on IsSuccessful alone.
                    if (googleProduct.price != null)
                    {
                        googleProducts.Add(googleProduct);
                    }
                }

                if (IsSuccessful)
                    addedProductCount = addedProductCount + 1;
                else
                    failedToAddProductCount = failedToAddProductCount + 1;
            }

            // The column names match the header that WriteToTABFile writes. WriteToTABFile reads
            // each row by these names, so renaming a column here means renaming it there too.
            DataTable table = new DataTable();

            // Declare DataColumn variable
            DataColumn column;

            // Create new DataColumn, set DataType, ColumnName and add to DataTable.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "id";

            // Add the Column to the DataColumnCollection.
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "title";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "description";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "google product category";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "product type";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "link";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "image link";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "condition";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "availability";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "price";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "gtin";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "brand";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "mpn";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "shipping";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "shipping weight";
            table.Columns.Add(column);

            foreach (Product pd in googleProducts)
            {
                // Cleans the text for the single-line TAB format. The steps are: decode HTML
                // entities, strip tags, collapse all whitespace (including tabs and newlines) to
                // one space, and turn double quotes into single quotes, because the writer wraps
                // the description in double quotes. For example, "&lt;p&gt;Big\n\t&quot;red&quot;
                // box&lt;/p&gt;" becomes "Big 'red' box".
                string Description = pd.description;

                if (!string.IsNullOrEmpty(Description))
                {
                    Description = HttpUtility.HtmlDecode(pd.description);
                    Description = Regex.Replace(Description, "<.*?>", string.Empty);
                    RegexOptions options = RegexOptions.None;
                    Regex regex = new Regex("[ ]{2,}", options);
                    Description = regex.Replace(Description, " ");
                    Description = Regex.Replace(Description, @"\s+", " ");
                    Description = Description.Replace("\"", "'");
                }

                // The id column is filled with the mpn, the product code. Shipping is written as
                // "country::service:price", for example "GB::Standard shipping:4.95", and the
                // weight value is followed by " kg".
                table.Rows.Add(pd.mpn, pd.title,
                    Description,
                    pd.GoogleProductCategory,
                    pd.productType,
                    pd.link,
                    pd.imageLink,
                    pd.condition,
                    pd.availability, pd.price.value, pd.Gtin, pd.brand, pd.mpn,
                    pd.ProductShipping.FirstOrDefault().country + "::" + pd.ProductShipping.FirstOrDefault().service + ":" + pd.ProductShipping.FirstOrDefault().price.value,
                    pd.shippingWeight.value + " kg");
            }

            return table;
        }

        #endregion Get Merchant Products

        #region Internal Class for Google well know product fields

        /// <summary>
        /// Copies the merchant fields into the feed product and then applies a translation if one
        /// exists. A failure in either step sets id to "Error", which the caller treats as a failed
        /// product. Availability is "in stock" only for stock flag "Y".
        /// </summary>
        internal Product GenerateProduct(ProductDetailMerchantAccount productdetail, int? defaultLanguage, bool GenericProducts, string CountryCode)
        {
            Product product = new Product();
            try
            {
                // required
                product.title = productdetail.ProductDetailName;
                product.brand = productdetail.BrandName;
                product.description = productdetail.ProductDetailDescription;

                product.link = productdetail.ProductLink;
                product.imageLink = productdetail.ImageLink;
                // The content language, channel and condition are fixed values. Only the title and
                // description vary by language, through the translation lookup below.
                product.contentLanguage = "EN";
                product.targetCountry = CountryCode;

                product.channel = "online";
                if (productdetail.ProductDetailStockAvailableFlag == "Y")
                    product.availability = "in stock";
                else
                    product.availability = "out of stock";

                product.condition = "new";
                product.GoogleProductCategory = productdetail.Taxonomy;
                product.Gtin = productdetail.GtinNumber;
                product.mpn = productdetail.ProductDetailCode;

                product.price = new Price();
                product.price.value = productdetail.Price;

                product.productType = productdetail.TypeOfGoods;

                Shipping shipping = new Shipping();
                shipping.country = CountryCode;
                shipping.service = productdetail.ShippingService;

                product.ProductShipping = new List<Shipping>();

                shipping.price = new Price();
                shipping.price.value = productdetail.ShippingValue;

                CompanyDetail company = companyDetailRepository.Query.FirstOrDefault();

                product.ProductShipping.Add(shipping);

                product.shippingWeight = new ShippingWeight();
                product.shippingWeight.unit = productdetail.WeightUnit;
                product.shippingWeight.value = Convert.ToDouble(productdetail.Weight);

                //Tax
                List<Tax> ProductTax = new List<Tax>();
                Tax tax = new Tax();
                // The tax rate is the value parsed from the tax configuration row in
                // FillProductDetails, 0 if it was unparsable.
                tax.rate = Convert.ToDouble(productdetail.TaxValue);
                tax.country = CountryCode;
                ProductTax.Add(tax);
                product.ProductTax = ProductTax;

                product.offerId = productdetail.OfferId;
            }
            catch (Exception ex)
            {
                product.id = "Error";
                product.description = ex.ToString();
                MessageLog.AppendLine("<b style='color:red;'>Failed to fill product details Code : " + productdetail.ProductDetailCode + " Error : " + ex + "</b><br>");
                logger.Info("Failed to fill product details Code : " + productdetail.ProductDetailCode + " Error : " + ex);
            }

            // Translations are keyed by the detail id, or by the generic id in generic mode when a
            // generic exists. A missing language id is treated as 0.
            int EntityId = productdetail.Id;

            if (GenericProducts)
            {
                if (productdetail.ProductGeneric != null)
                {
                    EntityId = productdetail.ProductGeneric.Id;
                }
            }

            if (!defaultLanguage.HasValue)
            {
                defaultLanguage = 0;
            }

            // SingleOrDefault throws if more than one translation matches. That exception fails
            // only this product.
            LanguageDescription ld = null;
            try
            {
                ld = languageDescriptionRepository.Query.SingleOrDefault(d => d.LookupType == "Product" && d.LanguageId == defaultLanguage && d.EntityId == EntityId);
            }
            catch (Exception ex)
            {
                product.id = "Error";
                MessageLog.AppendLine("<b style='color:red;'>Failed to read product translation Code : " + productdetail.ProductDetailCode + " Error : " + ex + "</b><br>");
                logger.Info("Failed to read product translation Code : " + productdetail.ProductDetailCode + " Error : " + ex);
            }

            // A translated name or description replaces the English value only when it is
            // non-empty after trimming, and the trimmed text is used.
            if (ld != null)
            {
                if (ld.Name != null)
                {
                    if (ld.Name.Trim() != "")
                        product.title = ld.Name.Trim();
                }
                if (ld.Description != null)
                {
                    if (ld.Description.Trim() != "")
                        product.description = ld.Description.Trim();
                }
            }

            return product;
        }

        #endregion Internal Class for Google well know product fields

        #region Write To TAB File

        /// <summary>
        /// Builds the whole file in memory and writes it in one call. An empty table gives a file
        /// with only the header line.
        /// </summary>
        public void WriteToTABFile(DataTable dataTable, string filePath)
        {
            StringBuilder values = new StringBuilder();

            // The header fields are in the same order as the fifteen DataTable columns and the row
            // format below.
            values.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}",
            "id",
            "title",
            "description",
            "google product category",
            "product type",
            "link",
            "image link",
            "condition",
            "availability",
            "price",
            "gtin",
            "brand",
            "mpn",
            "shipping",
             "shipping weight"));

            foreach (DataRow row in dataTable.Rows)
            {
                // Only the description is wrapped in double quotes. GetMerchantProducts has
                // already turned double quotes inside it into single quotes, so they do not end
                // the quoted field early.
                values.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}",
                    row["id"],
                    row["title"],
                    string.Format("\"{0}\"", row["description"]),
                    row["google product category"],
                    row["product type"],
                    row["link"],
                    row["image link"],
                    row["condition"],
                    row["availability"],
                    row["price"],
                    row["gtin"],
                    row["brand"],
                    row["mpn"],
                    row["shipping"],
                    row["shipping weight"]));
            }

            string xmlString = values.ToString();

            // File.WriteAllText creates the file or overwrites it.
            File.WriteAllText(filePath, xmlString);
        }

        #endregion Write To TAB File

        #region Google Merchant api details

        /// <summary>
        /// Returns null unless an enabled Google Merchant API configuration row exists. The caller
        /// treats null as missing merchant settings and ends the run.
        /// </summary>
        public static MerchantApiDetails GetMerchantApiDetails(ISystemConfigurationRepository systemConfigurationRepository)
        {
            MerchantApiDetails merchantApiDetails = null;

            // A row counts as enabled only when SystemConfigColumn1, trimmed and lower-cased, is
            // "true". For example, " True " qualifies and "yes" does not.
            var merchantApi = systemConfigurationRepository.Query.Where(s => s.SystemConfigType == "Google Merchant API" && s.MainCategory == "3rd Party Integrations" && s.SubCategory == "Google Merchant API" && !string.IsNullOrEmpty(s.SystemConfigColumn1) && s.SystemConfigColumn1.ToLower().Trim() == "true").FirstOrDefault();

            if (merchantApi == null)
                return merchantApiDetails;

            bool genericProductsOnly = false;
            bool includeOnlyInstock = false;

            // Column 3 is generic-only and column 4 is in-stock-only. bool.TryParse accepts only
            // true or false in any letter case, so other text leaves the flag false.
            bool.TryParse(merchantApi.SystemConfigColumn3, out genericProductsOnly);
            bool.TryParse(merchantApi.SystemConfigColumn4, out includeOnlyInstock);

            int CountryId = 0;
            int LanguageId = 0;

            // Columns 5 and 6 hold the country and language ids. Unparsable text leaves 0, which
            // the caller's lookups then reject unless a row with id 0 exists.
            int.TryParse(merchantApi.SystemConfigColumn5, out CountryId);
            int.TryParse(merchantApi.SystemConfigColumn6, out LanguageId);

            // Column 2 is copied unchanged as the site URL. The caller rejects an empty value.
            merchantApiDetails = new MerchantApiDetails()
            {
                UseGoogleProducts = true,
                SiteURL = merchantApi.SystemConfigColumn2,
                genericProductsOnly = genericProductsOnly,
                IncludeOnlyInstock = includeOnlyInstock,
                CountryId = CountryId,
                LanguageId = LanguageId,
            };

            return merchantApiDetails;
        }

        #endregion Google Merchant api details

        #region Classes

        /// <summary>
        /// A money amount kept as text, in the form the price string takes in FillProductDetails.
        /// </summary>
        public class Price
        {
            public string value { get; set; }
            public string currency { get; set; }
        }

        public class Shipping
        {
            public Price price { get; set; }
            public string country { get; set; }
            public string service { get; set; }
        }

        public class ShippingWeight
        {
            public double value { get; set; }
            public string unit { get; set; }
        }

        /// <summary>
        /// Pairs a variant detail id with its VAT-inclusive price, so that FillProductDetails can
        /// take the lowest price across a generic's variants.
        /// </summary>
        public class GenericItems
        {
            public decimal Price { get; set; }
            public int Id { get; set; }
        }

        public class Destination
        {
            public string destinationName { get; set; }
            public string intention { get; set; }
        }

        /// <summary>
        /// The per-product feed record that GenerateProduct fills. GetMerchantProducts turns it
        /// into one row of the TAB file, and an id of "Error" marks a record that failed to build.
        /// </summary>
        public class Product
        {
            public string GoogleProductCategory { get; set; }
            public string Gtin { get; set; }
            public string kind { get; set; }
            public string id { get; set; }
            public string offerId { get; set; }
            public string title { get; set; }
            public string description { get; set; }
            public string link { get; set; }
            public string imageLink { get; set; }
            public string contentLanguage { get; set; }
            public string targetCountry { get; set; }
            public string channel { get; set; }
            public string availability { get; set; }
            public string brand { get; set; }
            public string condition { get; set; }
            public string mpn { get; set; }
            public Price price { get; set; }
            public string productType { get; set; }
            public List<Shipping> ProductShipping { get; set; }
            public ShippingWeight shippingWeight { get; set; }
            public List<Tax> ProductTax { get; set; }
            public List<Destination> destinations { get; set; }
        }

        public class Tax
        {
            public double rate { get; set; }
            public string country { get; set; }
        }

        #endregion Classes
    }
}
