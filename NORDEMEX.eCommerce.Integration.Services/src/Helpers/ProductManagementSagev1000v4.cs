/*
 * Imports product records from a back-office SOAP service into the eCommerce database.
 * ImportProducts checks that the import is configured, due and not already running, records an
 * in-progress data exchange, and requests every product changed since a date. For each returned
 * row it truncates fields, maps the row through FillProductDetails into a product model and saves
 * it with ProductSave inside that row's own database transaction. Rows that save successfully
 * advance a high-water modified date and add their ids to a list that drives a slug and web-data
 * refresh. A finally block rebuilds repositories, optionally regenerates JSON data, writes a run
 * summary and closes the data exchange record with counts and the request and response XML.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Management;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Members this class uses but does not declare, such as MessageLog, ECommerceConnectionString,
    /// GetNORDEMEXDbContext, GetVatCodes and GetCommonUtils, come from ManagementBase. The
    /// repository properties below are mutable on purpose: ImportProducts rebinds them to new
    /// contexts while it runs, so any method that reads one sees whichever context was bound most
    /// recently.
    /// </summary>
    internal class ProductManagementSagev1000v4 : ManagementBase
    {
        // Logging
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Repository properties are bound in three places. The constructor binds a subset to one
        /// shared context. Each product row rebinds a larger set to that row's transactional
        /// context. The finally block of ImportProducts rebinds another set to a fresh context.
        /// Changing the order of these assignments changes which context a later read or save goes
        /// through.
        /// </summary>
        private IProductDetailRepository productDetailRepository { set; get; }

        /// <summary>
        /// This repository and the type of goods, filter item, filter type, generic, URL lookup,
        /// product link, filter link, visibility, customer type, group filter, price, SEO,
        /// association and packaging repositories are first assigned inside the per-row refresh.
        /// They stay null until the first row reaches that point.
        /// </summary>
        private IProductBackOfficeLinkRepository productBackOfficeRepository { set; get; }

        private IBrandRepository brandRepository { set; get; }

        private ITypeofGoodsRepository typeofgoodsRepository { set; get; }

        private IGroupRepository groupRepository { set; get; }

        /// <summary>
        /// The group and subgroup sort order, language description, language and build option
        /// repositories are assigned only in the finally block of ImportProducts, just before they
        /// are passed to DeleteAndUpdateJson.
        /// </summary>
        private IGroupSortOrderRepository groupSortOrderRepository { set; get; }

        private ISubGroupRepository subgroupRepository { set; get; }

        private ISubGroupSortOrderRepository subGroupSortOrderRepository { set; get; }

        private IColourRepository colourRepository { set; get; }

        private ISizeRepository sizeRepository { set; get; }

        private IConfigurationOptionRepository configurationOptionRepository { set; get; }

        private IECommerceControlRepository ecommerceControlRepository { set; get; }

        private IFilterItemRepository filterItemRepository { set; get; }

        private IFilterTypeRepository filterTypeRepository { set; get; }

        private IDataExchangeRepository dataExchangeRepository { set; get; }

        private IProductGenericRepository productGenericRepository { set; get; }

        private IServiceConfigurationRepository serviceConfigurationRepository { set; get; }

        private IUrlLookupRepository urlLookupRepository { set; get; }

        private IProductLinkRepository productLinkRepository { set; get; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { set; get; }

        private ICompanyDetailRepository companyDetailRepository { set; get; }

        private IProductFilterItemRepository productFilterItemRepository { set; get; }

        private IProductVisibilityRepository productVisibiltyRepository { set; get; }

        private ICustomerTypeRepository customerTypeRepository { set; get; }


        private IProductMediaRepository productMediaRepository { set; get; }

        private IMediaLibrarysRepository mediaLibrarysRepository { set; get; }

        private IGroupFilterTypeRepository groupFilterTypeRepository { set; get; }

        private IProductPriceRepository productPriceRepository { set; get; }

        private ISEODetailsRepository seoDetailsRepository { set; get; }

        private IProductAssociationRepository productAssociationRepository { set; get; }

        private ISizeGroupingRepository sizeGroupingRepository { set; get; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { set; get; }

        private ICurrencyRepository currencyRepository { set; get; }

        /// <summary>
        /// FillInBasicProductDetailInformation reads this repository to find the "no packaging"
        /// group. It is only assigned during the per-row refresh, so that method must be called
        /// after the refresh.
        /// </summary>
        private IPackagingGroupRepository packagingGroupRepository { set; get; }

        private ISystemConfigurationRepository systemConfigurationRepository { set; get; }

        private IUserRepository userRepository { set; get; }

        private ILanguageDescriptionRepository languageDescriptionRepository { set; get; }

        private ILanguageRepository languageRepository { set; get; }

        private IProductBuildOptionRepository productBuildOptionRepository { set; get; }

        // Request / Response types

        public ArrayOfGetProductsResponseTypeRowRow[] m_productResponseType { get; set; }

        /// <summary>
        /// Holds the ids of the "N/A" colour, size, size grouping and configuration, the "NOBRAND"
        /// brand and the zero-rated tax code. These are resolved once in the constructor, and the
        /// same object is handed to SaveProductDetails for every imported row.
        /// </summary>
        private CommonClasses.DefaultProductData defaultProductData = new CommonClasses.DefaultProductData();
        
        /// <summary>
        /// Binds the core repositories to one context and resolves the default lookup ids into
        /// defaultProductData. A default that cannot be found leaves its field at its initial value
        /// and raises no error, so a missing "N/A" row only shows up later when a product needs
        /// that default.
        /// </summary>
        public ProductManagementSagev1000v4(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Every repository created in the constructor shares this single context. That holds
            // until ImportProducts replaces them with per-row or finally-block instances.
            NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            productDetailRepository = new ProductDetailRepository(dbContext);
            brandRepository = new BrandRepository(dbContext);
            groupRepository = new GroupRepository(dbContext);
            subgroupRepository = new SubGroupRepository(dbContext);
            mediaLibrarysRepository = new MediaLibrarysRepository(dbContext);
            productMediaRepository = new ProductMediaRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            ecommerceControlRepository = new ECommerceControlRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            currencyRepository = new CurrencyRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            colourRepository = new ColourRepository(dbContext);
            sizeRepository = new SizeRepository(dbContext);
            sizeGroupingRepository = new SizeGroupingRepository(dbContext);
            configurationOptionRepository = new ConfigurationOptionRepository(dbContext);

            // Default Colour
            var defaultColour = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
            // Colour, size, size grouping and configuration defaults are all matched by
            // upper-casing the stored name and comparing it with "N/A". A row stored as "n/a"
            // therefore also matches.
            if (defaultColour != null)
                defaultProductData.ColourId = defaultColour.Id;

            // Default Size
            var defaultSize = sizeRepository.Query.FirstOrDefault(c => c.SizeCode.ToUpper() == "N/A");
            if (defaultSize != null)
                defaultProductData.SizeId = defaultSize.Id;

            // Default SizeGrouping
            var defaultSizeGrouping = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
            if (defaultSizeGrouping != null)
                defaultProductData.SizeGroupingId = defaultSizeGrouping.Id;

            // Default ConfigurationOption
            var defaultConfigurationOption = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
            if (defaultConfigurationOption != null)
                defaultProductData.ConfigurationId = defaultConfigurationOption.Id;

            // Default Brand
            var defaultBrand = brandRepository.Query.Where(x => !string.IsNullOrEmpty(x.BrandName) && x.BrandName.Trim().ToUpper() == "NOBRAND").FirstOrDefault();
            // The brand default skips null or empty names and trims before comparing. A stored
            // name of " nobrand " still matches "NOBRAND", the same value
            // FillInBasicProductDetailInformation assigns when a row has no brand.
            if (defaultBrand != null)
                defaultProductData.BrandId  = defaultBrand.Id;

            // Default Tax code lookup id
            var defaultTaxCodeLookupId = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
            // The zero-rated tax code is the one whose second configuration column, trimmed and
            // upper-cased, reads "ZERO RATED". FillInBasicProductDetailInformation applies the
            // same rule when a row carries no tax rate.
            if (defaultTaxCodeLookupId != null)
                defaultProductData.ProductDetailTaxCodeLookupId = defaultTaxCodeLookupId.Id;
        }

        /// <summary>
        /// ***** This method will check configuration and call the next step *****
        /// 
        /// This method will check the DataExchange table to see if there are currently any exchanges for this service and 
        /// calls the supporting methods
        /// </summary>
        /// <returns></returns>
        public Response ImportProducts(DateTime? fromDate)
        {
            // The returned Response carries Success and the HTML message log. The early exits
            // below return Success true with a short note and create no data exchange record. Once
            // the try block is entered, the final Success value is set in the finally block.
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            string responseText = string.Empty;
            string requestText = string.Empty;
            GetProductsType modelValue = null;
            GetProductsResponseType resultValue = null;
            // maxDate becomes the high-water modified date that is stored back on the service
            // configuration. It is seeded from the configuration at the top of the try block and
            // only moves forward when a successfully saved row has a later ModifiedDate.
            DateTime maxDate = new DateTime(1900, 1, 1);
            DateTime jobStartDate = new DateTime(1900, 1, 1);
            // jobStartDate is captured before any work starts and is passed to
            // UpdateSystemConfigurationAndDataExchange when the run is logged.
            jobStartDate = DateTime.Now;
            bool isSuccessful = false;
            // productCode tracks the row currently being processed, so the outer catch can name
            // the product that was in progress when an unexpected exception escaped.
            string productCode = "";
            // productListModifiedItems collects the ids of committed products as a
            // comma-terminated list. For example, two saves with ids 12 and 15 give "12,15,",
            // which is passed to the slug and web-data refresh.
            string productListModifiedItems = string.Empty;
            // pCount counts only rows that have both a product code and a product group. Test mode
            // compares this count with the configured row limit.
            int pCount = 0;

            int countInserted = 0;
            int countUpdated = 0;
            int countFailed = 0;

            // MessageLog is a shared builder. It is cleared here and again at the end of the
            // finally block, so each run's Response.Message contains only that run's lines.
            MessageLog.Clear();

            // Looks up the enabled configuration row for this import by service type and name.
            // Without one the method returns immediately with Success true, because a disabled
            // import is not treated as a failure.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "Sagev1000v4" && sc.ServiceName == "ImportProducts");

            if (serviceConfiguration == null)
            {
                // no SOAP service call to retrieve Sage product records required 
                response.Success = true;
                logger.Info("ImportProducts Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProducts Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            
            // GetJobRunTime decides from the configuration whether the schedule allows a run now.
            // Not being due is also reported as success.
            bool dueToRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!dueToRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportProducts Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportProducts Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            //checks to see if this import has already been imported
            var runningDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress);
            // An InProgress exchange for the same configuration acts as a lock. If it is less than
            // a day old this run backs off. If it is older, it is treated as abandoned, deleted,
            // and the run continues.
            if (runningDataExchange != null)
            {
                // Example: a record stamped 25 hours ago fails this check (25 hours is more than
                // one day), so it is deleted and the import proceeds. A record stamped 3 hours ago
                // blocks the run.
                if (runningDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(runningDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportProducts still running.");
                    MessageLog.AppendLine("NotRun - ImportProducts still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils comUtil = GetCommonUtils();
                // The high-water date starts from the configuration's last stored value, so a run
                // in which no row saves successfully writes back the same date it started with.
                maxDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                #region Log Data exchange
                // The InProgress record is saved before the SOAP call so that an overlapping
                // invocation's lock check sees it. The finally block later fills in its counts and
                // final status through UpdateSystemConfigurationAndDataExchange.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.InProgress;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                //add the record to the database
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                #endregion

                Sagev1000v4ServiceIntegration sagev1000v4ServiceIntegration = GetSagev1000v4Integration();
                //call for refrence
                ServiceClient proxy = null;
                // A null proxy skips the whole request and is reported in the else branch further
                // down. The finally block still runs and closes the data exchange.
                proxy = sagev1000v4ServiceIntegration.GetSage1000v4ServiceReference();

                if (proxy != null)
                {
                    try
                    {

                        var maxDate1 = new DateTime(1900, 1, 1);
                        // An explicit fromDate overrides the stored last-update date, which allows
                        // a re-import from an earlier point without editing the configuration.
                        if (!fromDate.HasValue)
                        {
                            maxDate1 =  comUtil.GetLastUpdateDateServiceConfiguration("ImportProducts", "Sagev1000v4");
                            
                        }
                        else
                        {
                            maxDate1 = fromDate.Value;
                        }
                        // The request date is written as year-month-day, a space, then hours,
                        // minutes and seconds with no separators, a dot and three millisecond
                        // digits. This is the form the GetProducts request expects in UpdateDate.
                        modelValue = new GetProductsType { UpdateDate = maxDate1.ToString("yyyy-MM-dd HHmmss.fff") };
                        resultValue = proxy.GetProducts(modelValue);
                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // A SOAP fault marks the exchange Failed and keeps the fault text in
                        // responseText. resultValue stays null, so execution falls through to the
                        // null-reply branch, and the finally block stores that fault text as the
                        // logged response.
                        isSuccessful = false;
                        responseText = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        responseText = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure of the request is only logged here. resultValue stays
                        // null and isSuccessful stays false, so the null-reply branch below
                        // reports the run as failed.
                        logger.Error("Failed GetProducts request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetProducts request. " + ex + "</b><br>");
                    }

                    // A non-null reply sets isSuccessful to true as a starting point. Every row
                    // then ANDs its own outcome into it, so one failed row makes the whole run
                    // unsuccessful.
                    if (resultValue != null)
                    {
                        response.Success = true;
                        m_productResponseType = resultValue.GetProductsResult;
                        isSuccessful = true;

                        // Control data, company detail, back-office configuration, credentials and
                        // the materialised currency list are loaded once per run and shared by
                        // every row's save, rather than being re-read inside each row's
                        // transaction.
                        var ecommerceControl = GetECommerceControl(ecommerceControlRepository);

                        var companyDetail = GetCompanyDetail(companyDetailRepository);

                        var systemConfigs = ProductBOSysConfigs(systemConfigurationRepository);

                        var erpCredentials = GetERPCredentials();

                        var currencies = currencyRepository.Query.ToList();

                        // In test mode the loop stops early once the qualifying-row counter
                        // reaches TestModeMaxRows. Outside test mode every returned row is
                        // processed.
                        var testMode = SetTestMode(systemConfigurationRepository);
                        var testMoment = testMode.IsInTestMode;
                        var maxTestRows = testMode.TestModeMaxRows;

                        // Rows are processed independently. A failure in one row is counted and
                        // logged, and the loop moves on. Only an exception escaping a row's code
                        // ends the loop, through the outer catch.
                        foreach (ArrayOfGetProductsResponseTypeRowRow aProduct in resultValue.GetProductsResult)
                        {
                            // The code is captured before truncation, so error messages from the
                            // outer catch show the value exactly as the service returned it.
                            productCode = aProduct.EcommerceProductCode;
                            bool success = false;
                            string errorMessage = "";

                            #region Modify the values to insert db valid values
                            if (!string.IsNullOrEmpty(aProduct.WebDescription) || string.IsNullOrEmpty(aProduct.WebDescription))
                            {
                                aProduct.WebDescription = aProduct.WebDescription;
                            }
                            // Each text field is cut to the length the database column accepts.
                            // For example, a 60-character product code keeps its first 50
                            // characters, while a 30-character code is left unchanged. Empty or
                            // null values are skipped.
                            if (!string.IsNullOrEmpty(aProduct.EcommerceProductCode))
                                aProduct.EcommerceProductCode = aProduct.EcommerceProductCode.Substring(0, aProduct.EcommerceProductCode.Length < 50 ? aProduct.EcommerceProductCode.Length : 50);

                            if (!string.IsNullOrEmpty(aProduct.ProductName))
                                aProduct.ProductName = aProduct.ProductName.Substring(0, aProduct.ProductName.Length < 250 ? aProduct.ProductName.Length : 250);

                            if (!string.IsNullOrEmpty(aProduct.VendorURL))
                                aProduct.VendorURL = aProduct.VendorURL.Substring(0, aProduct.VendorURL.Length < 250 ? aProduct.VendorURL.Length : 250);

                            // Sale unit and the unit-of-measure fields are limited to 10
                            // characters. FillInBasicProductDetailInformation later copies them
                            // unchanged into the product model.
                            if (!string.IsNullOrEmpty(aProduct.SaleUnit))
                                aProduct.SaleUnit = aProduct.SaleUnit.Substring(0, aProduct.SaleUnit.Length < 10 ? aProduct.SaleUnit.Length : 10);
                            if (!string.IsNullOrEmpty(aProduct.HeightUOM))
                                aProduct.HeightUOM = aProduct.HeightUOM.Substring(0, aProduct.HeightUOM.Length < 10 ? aProduct.HeightUOM.Length : 10);
                            if (!string.IsNullOrEmpty(aProduct.WeightUOM))
                                aProduct.WeightUOM = aProduct.WeightUOM.Substring(0, aProduct.WeightUOM.Length < 10 ? aProduct.WeightUOM.Length : 10);
                            if (!string.IsNullOrEmpty(aProduct.WidthUOM))
                                aProduct.WidthUOM = aProduct.WidthUOM.Substring(0, aProduct.WidthUOM.Length < 10 ? aProduct.WidthUOM.Length : 10);
                            if (!string.IsNullOrEmpty(aProduct.VolumeUOM))
                                aProduct.VolumeUOM = aProduct.VolumeUOM.Substring(0, aProduct.VolumeUOM.Length < 10 ? aProduct.VolumeUOM.Length : 10);
                            if (!string.IsNullOrEmpty(aProduct.LengthUOM))
                                aProduct.LengthUOM = aProduct.LengthUOM.Substring(0, aProduct.LengthUOM.Length < 10 ? aProduct.LengthUOM.Length : 10);
                            // The GTIN is limited to 30 characters and text fields 1 to 5 to 250
                            // characters. TextField5 is later stored as the product's Style.
                            if (!string.IsNullOrEmpty(aProduct.GtinNumber))
                                aProduct.GtinNumber = aProduct.GtinNumber.Substring(0, aProduct.GtinNumber.Length < 30 ? aProduct.GtinNumber.Length : 30);

                            if (!string.IsNullOrEmpty(aProduct.TextField1))
                                aProduct.TextField1 = aProduct.TextField1.Substring(0, aProduct.TextField1.Length < 250 ? aProduct.TextField1.Length : 250);
                            if (!string.IsNullOrEmpty(aProduct.TextField2))
                                aProduct.TextField2 = aProduct.TextField2.Substring(0, aProduct.TextField2.Length < 250 ? aProduct.TextField2.Length : 250);
                            if (!string.IsNullOrEmpty(aProduct.TextField3))
                                aProduct.TextField3 = aProduct.TextField3.Substring(0, aProduct.TextField3.Length < 250 ? aProduct.TextField3.Length : 250);
                            if (!string.IsNullOrEmpty(aProduct.TextField4))
                                aProduct.TextField4 = aProduct.TextField4.Substring(0, aProduct.TextField4.Length < 250 ? aProduct.TextField4.Length : 250);
                            if (!string.IsNullOrEmpty(aProduct.TextField5))
                                aProduct.TextField5 = aProduct.TextField5.Substring(0, aProduct.TextField5.Length < 250 ? aProduct.TextField5.Length : 250);

                            #endregion

                            // A row needs both a product code and a product group to be attempted.
                            // A row missing either is counted as failed and also clears the
                            // run-level success flag.
                            if (!string.IsNullOrEmpty(aProduct.EcommerceProductCode) && !string.IsNullOrEmpty(aProduct.EcommerceProductGroup))
                            {
                                pCount += 1;
                                if (testMoment)
                                {
                                    if (pCount == maxTestRows)
                                    {
                                        // The break ends the loop at once. The slug refresh and
                                        // the finally block still run for the rows already saved.
                                        break; //break if limit is reached
                                    }
                                }

                                bool isValidData = false;
                                #region The SOAP service request does not exist in database so proceeds to check the field data and save

                                if (!string.IsNullOrEmpty(aProduct.EcommerceProductCode))
                                {
                                    CommonClasses.ManagementProductDetail productDetail = new CommonClasses.ManagementProductDetail();

                                    {
                                        // Each row gets its own context and transaction, so one
                                        // product's writes either commit together or are discarded
                                        // together when the using block disposes an uncommitted
                                        // transaction. That includes colours, sizes and
                                        // configuration options created while the row is being
                                        // mapped.
                                        using (NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext())
                                        using (var _Transaction = _dbContext.Database.BeginTransaction())
                                        {

                                            #region Refresh Repositories

                                            // The repositories are rebound to the row's context so
                                            // that lookups and inserts in FillProductDetails and
                                            // the writes in SaveProductDetails all take part in
                                            // the same transaction.
                                            productDetailRepository = new ProductDetailRepository(_dbContext);
                                            brandRepository = new BrandRepository(_dbContext);
                                            groupRepository = new GroupRepository(_dbContext);
                                            subgroupRepository = new SubGroupRepository(_dbContext);
                                            productBackOfficeRepository = new ProductBackOfficeLinkRepository(_dbContext);
                                            typeofgoodsRepository = new TypeofGoodsRepository(_dbContext);
                                            colourRepository = new ColourRepository(_dbContext);
                                            sizeRepository = new SizeRepository(_dbContext);
                                            configurationOptionRepository = new ConfigurationOptionRepository(_dbContext);
                                            ecommerceControlRepository = new ECommerceControlRepository(_dbContext);
                                            filterItemRepository = new FilterItemRepository(_dbContext);
                                            filterTypeRepository = new FilterTypeRepository(_dbContext);
                                            productGenericRepository = new ProductGenericRepository(_dbContext);
                                            urlLookupRepository = new UrlLookupRepository(_dbContext);
                                            productLinkRepository = new ProductLinkRepository(_dbContext);
                                            companyDetailRepository = new CompanyDetailRepository(_dbContext);
                                            productFilterItemRepository = new ProductFilterItemRepository(_dbContext);
                                            productVisibiltyRepository = new ProductVisibilityRepository(_dbContext);
                                            customerTypeRepository = new CustomerTypeRepository(_dbContext);
                                            productMediaRepository = new ProductMediaRepository(_dbContext);
                                            mediaLibrarysRepository = new MediaLibrarysRepository(_dbContext);
                                            groupFilterTypeRepository = new GroupFilterTypeRepository(_dbContext);
                                            productPriceRepository = new ProductPriceRepository(_dbContext);
                                            seoDetailsRepository = new SEODetailsRepository(_dbContext);
                                            productAssociationRepository = new ProductAssociationRepository(_dbContext);
                                            sizeGroupingRepository = new SizeGroupingRepository(_dbContext);
                                            packagingGroupRepository = new PackagingGroupRepository(_dbContext);
                                            systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);
                                            #endregion
                                            // A false result means the row failed mapping or
                                            // validation. The transaction is then never committed,
                                            // so anything the mapper inserted is rolled back.
                                            isValidData = FillProductDetails(productDetail, aProduct, ref errorMessage);
                                            if (isValidData)
                                            {
                                                // The mapping messages were already written to the
                                                // log by FillProductDetails. Clearing errorMessage
                                                // means that only messages produced by
                                                // SaveProductDetails are logged below.
                                                errorMessage = "";
                                                // A new ProductSave is created for each row and
                                                // receives every row-bound repository, the run-wide
                                                // lookups, the defaults and the product media
                                                // folder, which is the system physical path joined
                                                // with All_Media and Product_Media.
                                                ProductSave psave = new ProductSave(ECommerceConnectionString, false);
                                                CommonClasses.SaveResult oSave = psave.SaveProductDetails(productDetail, productDetailRepository, productBackOfficeRepository, subgroupRepository, brandRepository, typeofgoodsRepository,
                                                                                                    productLinkRepository, groupRepository, groupFilterTypeRepository, filterTypeRepository, companyDetailRepository, productMediaRepository, mediaLibrarysRepository,
                                                                                                    productFilterItemRepository, filterItemRepository, productVisibiltyRepository, productGenericRepository, productPriceRepository, customerTypeRepository, seoDetailsRepository,
                                                                                                    productAssociationRepository, colourRepository, sizeGroupingRepository, sizeRepository, configurationOptionRepository, currencies, systemConfigurationRepository,
                                                                                                    defaultProductData, ecommerceControl, companyDetail, systemConfigs, erpCredentials, Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository),"All_Media","Product_Media"), ref errorMessage, false,false);
                                                // Messages from the save are logged but do not
                                                // decide the outcome. The add and update flags on
                                                // the result do that.
                                                if (!string.IsNullOrEmpty(errorMessage))
                                                {
                                                    //Log error into the message box only
                                                    MessageLog.AppendLine("<b style='color: red;'>" + errorMessage + "</b>");
                                                    logger.Error(errorMessage);
                                                    errorMessage = "";
                                                }
                                                // bContinue alone decides whether this row counts
                                                // toward the high-water date and the run success
                                                // flag, independently of which counter is
                                                // incremented.
                                                success = oSave.bContinue;
                                                // An add takes precedence over an update. Only these
                                                // two outcomes commit the transaction and put the
                                                // product id into the refresh list.
                                                if (oSave.bAddedValue)
                                                {
                                                    // Successfully added and continue
                                                    // Commits the current action in the transaction.
                                                    _Transaction.Commit();

                                                    productListModifiedItems = productListModifiedItems + Convert.ToString(oSave.ProductId) + ",";
                                                    countInserted += 1;
                                                }
                                                else
                                                    if (oSave.bUpdatedValue)
                                                {
                                                    // Successfully added / updated and continue
                                                    // Commits the current action in the transaction.
                                                    _Transaction.Commit();

                                                    productListModifiedItems = productListModifiedItems + Convert.ToString(oSave.ProductId) + ",";
                                                    countUpdated += 1;
                                                }
                                                else
                                                {
                                                    // Neither flag set means the save did nothing
                                                    // usable. The transaction is left uncommitted and is
                                                    // rolled back on dispose.
                                                    countFailed += 1;
                                                    logger.Error("Failed to add/update product :" + aProduct.EcommerceProductCode);
                                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update product :" + aProduct.EcommerceProductCode + "</b><br>");
                                                }
                                            }
                                            else
                                            {
                                                countFailed += 1;
                                                logger.Error("Failed to add/update product :" + aProduct.EcommerceProductCode);
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to add/update product :" + aProduct.EcommerceProductCode + "</b><br>");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    countFailed += 1;
                                    logger.Error("Failed to update product EcommerceProductCode can not empty:" + aProduct.EcommerceProductCode);
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to update product  EcommerceProductCode can not empty:" + aProduct.EcommerceProductCode + "</b><br>");
                                }

                                #endregion

                                // Only rows whose save reported bContinue can move the high-water
                                // date forward. This keeps a failed row's change date from being
                                // skipped on the next incremental run.
                                if (success)
                                {
                                    // find the greatest modified date from all products updated
                                    DateTime modifiedDate = new DateTime(1900, 1, 1);

                                    // An unparsable ModifiedDate makes TryParse set modifiedDate
                                    // to DateTime.MinValue. That can never be later than maxDate,
                                    // so such a row leaves the high-water date unchanged.
                                    DateTime.TryParse(aProduct.ModifiedDate, out modifiedDate);

                                    if (maxDate.CompareTo(modifiedDate) < 0)
                                    {
                                        maxDate = modifiedDate;
                                    }
                                }
                                // Example: rows with outcomes true, true, false leave isSuccessful
                                // false after the third row, even though two products were
                                // committed.
                                isSuccessful &= success;
                            }
                            else
                            {
                                countFailed += 1;
                                logger.Error("Failed to add/update the Product with empty/blank Product Code OR Product group.");
                                MessageLog.AppendLine("<b style='color: red;'>Failed to add/update the Product with empty/blank Product Code OR Product group.</b><br>");
                                isSuccessful = false;
                            }
                        }

                        #region refresh products slugs

                        // Slugs and web data are only refreshed when at least one product was
                        // added or updated. The refresh works on the collected id list rather than
                        // on all products.
                        if ((countInserted > 0 || countUpdated > 0) && (!string.IsNullOrEmpty(productListModifiedItems)))
                        {
                            NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext();
                            systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);
                            userRepository = new UserRepository(_dbContext);
                            try
                            {
                                MessageLog.AppendLine("<b style='color: green;'>Started updating slugs for updated products.</b></br>");
                                // Slugs are regenerated for the listed ids through the connection
                                // string, separately from the per-row transactions, which have all
                                // finished by this point.
                                productDetailRepository.UpdateProductSlugs(ECommerceConnectionString, productListModifiedItems);
                                MessageLog.AppendLine("<b style='color: green;'>updated slugs for updated products successfully.</b></br>");
                                // This result is combined with the per-row isSuccessful value.
                                isSuccessful = GetCommonUtils().UpdateWebData(ref MessageLog, productListModifiedItems, true, true) && isSuccessful;
                            }
                            catch (Exception ex)
                            {
                                isSuccessful = false;
                                MessageLog.AppendLine("<b style='color: red;'> Update Slugs : " + ex.ToString() + ".</b></br>");
                            }
                        }
                        #endregion

                    }
                    else
                    {
                        // Reached when the SOAP call failed or returned nothing. No rows are
                        // processed and the finally block logs zero counts.
                        isSuccessful = false;
                        logger.Error("Failed ImportProducts request. Reply is null. ");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportProducts request. Reply is null. </b><br>");
                    }
                }
                else
                {
                    isSuccessful = false;
                    // unable to establish proxy
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }


            }
            catch (Exception ex)
            {
                // Any exception escaping the row loop lands here and ends processing. The rows
                // committed before it stay in the database, because each row had its own
                // transaction.
                isSuccessful = false;
                logger.Error("ERROR PRODUCT " + productCode + " Exception :  " + ex.GetException());
                MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + productCode + " Exception : " + ex.GetException() + "</b><br>");
            }
            finally
            {
                // The finally block runs after any outcome once the try block has been entered. It
                // builds a fresh context because the per-row contexts have been disposed, then
                // rebinds the repositories that DeleteAndUpdateJson needs.
                NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext();
                productDetailRepository = new ProductDetailRepository(_dbContext);
                groupRepository = new GroupRepository(_dbContext);
                subgroupRepository = new SubGroupRepository(_dbContext);
                typeofgoodsRepository = new TypeofGoodsRepository(_dbContext);
                brandRepository = new BrandRepository(_dbContext);
                urlLookupRepository = new UrlLookupRepository(_dbContext);
                groupFilterTypeRepository = new GroupFilterTypeRepository(_dbContext);
                customerTypeRepository = new CustomerTypeRepository(_dbContext);
                ecommerceControlRepository = new ECommerceControlRepository(_dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);
                languageDescriptionRepository = new LanguageDescriptionRepository(_dbContext);
                languageRepository = new LanguageRepository(_dbContext);
                groupSortOrderRepository = new GroupSortOrderRepository(_dbContext);
                subGroupSortOrderRepository = new SubGroupSortOrderRepository(_dbContext);
                productLinkRepository = new ProductLinkRepository(_dbContext);
                productBuildOptionRepository = new ProductBuildOptionRepository(_dbContext);
                seoDetailsRepository = new SEODetailsRepository(_dbContext);
                // The JSON data is only rebuilt when the visibility-group setting returned by
                // GetVisibilityGroup is on. It runs even when the import failed.
                if (GetVisibilityGroup(systemConfigurationRepository))
                {
                    var updateJsonSave = new UpdateJsonSave(ECommerceConnectionString);
                    updateJsonSave.DeleteAndUpdateJson(productDetailRepository, groupRepository, groupSortOrderRepository, subgroupRepository, subGroupSortOrderRepository, typeofgoodsRepository,
                                                    brandRepository, urlLookupRepository, groupFilterTypeRepository, customerTypeRepository, languageDescriptionRepository, languageRepository, productLinkRepository, productBuildOptionRepository, systemConfigurationRepository, seoDetailsRepository);
                }

                // Cleanup
                string productListMessage = string.Empty;
                // The summary shows inserted, updated and failed counts. Failed counts rows
                // rejected for a missing code or group, rows that failed mapping and rows whose
                // save set neither flag.
                productListMessage += "------ Summary -------<br>";
                productListMessage = productListMessage + "<b style='color: green;'>Number of new products imported :" + countInserted.ToString() + "</b><br>";
                productListMessage = productListMessage + "<b style='color: green;'>Number of products updated :" + countUpdated.ToString() + "</b><br>";
                productListMessage = productListMessage + "<b style='color: red;'>Number of products failed to be imported :" + countFailed.ToString() + "</b><br>";
                MessageLog.AppendLine(productListMessage);
                // The pointer to the data exchange records is appended after the summary has been
                // copied to MessageLog, so only SummaryMessage contains that line.
                productListMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = productListMessage;

                // Logging of data exchange
                CommonUtils commonUtil = GetCommonUtils();

                // The request and response are serialised to XML for the exchange log. When the
                // call failed, resultValue is null and responseText keeps any SOAP fault text set
                // earlier.
                if (modelValue != null)
                {
                    requestText = commonUtil.ObjectToXmlString(modelValue);
                }

                if (resultValue != null)
                {
                    responseText = commonUtil.ObjectToXmlString(resultValue);
                }
                try
                {
                    // Deleted is always 0 because this import only inserts and updates products.
                    dataExchange.Added = countInserted;
                    dataExchange.Updated = countUpdated;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = countFailed;
                    string modelLog = MessageLog.ToString();
                    // The success flag and high-water date are handed over here, together with the
                    // log and the repositories used to update the configuration, the exchange, its
                    // audit and its messages. modelLog is passed by reference so the call can add
                    // to it.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isSuccessful, serviceConfiguration, requestText, responseText, jobStartDate, maxDate,
                                                                            dataExchange, ref modelLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                                                                            dataExchangeMessageRepository,null,true);

                    // If the call changed the log text, the changed version is appended to
                    // MessageLog and also written to the error log.
                    if (MessageLog.ToString() != modelLog)
                    {
                        MessageLog.AppendLine(modelLog);
                        logger.Error(modelLog);
                    }
                }
                catch (EntityException ex)
                {
                    // A database failure while closing out the exchange is reported in the message
                    // log.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }
                // The run-level flag built up during the import becomes the reported success.
                response.Success = isSuccessful;
                response.Message = MessageLog.ToString();
                // The message text is copied into the response before the shared builder is
                // cleared for the next run.
                MessageLog.Clear();
            }
            return response;
        }
        
        /// <summary>
        /// Runs the mapping and writes any message it produced to both the HTML log and the error
        /// log. The return value is the mapper's verdict on whether the row is valid.
        /// </summary>
        private bool FillProductDetails(CommonClasses.ManagementProductDetail productDetail, ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
        {
            bool isSuccess = false;
            isSuccess = FillInBasicProductDetailInformation(productDetail, sageProductDetail, ref msgLog);
            // A message can be present even when the row is valid, for example when no packaging
            // group was found. Such a message is logged but does not reject the row.
            if (!string.IsNullOrEmpty(msgLog))
            {
                //Log error into the message box only
                MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
                logger.Error(msgLog);
            }
            return isSuccess;
        }
        /// <summary>
        /// Copies one service row into the product model, resolves lookup ids and creates any
        /// missing colour, size or configuration option through the row-bound repositories. It
        /// returns false when a required value is missing or an exception occurs, and builds up its
        /// reasons in msgLog.
        /// </summary>
        private bool FillInBasicProductDetailInformation(CommonClasses.ManagementProductDetail productDetail, ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
        {
            bool GoodData = true;
            // msgLog is reset on entry, so it only ever describes this row.
            msgLog = "";
            try
            {
                // The caller guarantees a non-empty product code, so the Trim here and in the
                // catch blocks below cannot meet a null.
                productDetail.ProductDetailCode = sageProductDetail.EcommerceProductCode.Trim();

                if (!string.IsNullOrEmpty(sageProductDetail.ProductName))
                    productDetail.ProductDetailName = sageProductDetail.ProductName.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.WebDescription))
                    productDetail.ProductDetailDescription = sageProductDetail.WebDescription.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.WebDescription2))
                    productDetail.ProductDetailDescription2 = sageProductDetail.WebDescription2.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.ProductCode))
                    productDetail.ProductDetailSKUCode = sageProductDetail.ProductCode.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode))
                    productDetail.ProductDetailCode = sageProductDetail.EcommerceProductCode.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.VendorURL))
                    productDetail.ProductDetailHyperLink = sageProductDetail.VendorURL.Trim();

                //taxcode
                if (!string.IsNullOrEmpty(sageProductDetail.TaxRate))
                {
                    // The row's tax rate is matched against the third configuration column of the
                    // VAT codes. Both sides go through Convert.ToDecimal, so the match is by
                    // numeric value rather than text. Any exception along the way, such as a value
                    // that will not parse, is caught below and marks the row invalid.
                    try
                    {
                        var itemTaxRate = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => !string.IsNullOrEmpty(s.SystemConfigColumn3.Trim()) && Convert.ToDecimal(s.SystemConfigColumn3.Trim().ToUpper()) == Convert.ToDecimal(sageProductDetail.TaxRate.Trim().ToUpper()));
                        if (itemTaxRate != null)
                            productDetail.ProductDetailTaxCodeLookupId = itemTaxRate.Id;
                        else
                        {
                            // A well-formed rate with no matching tax code rejects the row instead
                            // of falling back to zero rated.
                            msgLog = msgLog + "Taxcode for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
                            GoodData = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        msgLog = msgLog + "Error parsing Taxcode for Taxrate: " + sageProductDetail.TaxRate + " for product : " + sageProductDetail.EcommerceProductCode + "</br>";
                        msgLog = msgLog + ex.ToString();
                        GoodData = false;
                    }
                }
                else
                {
                    //default to zero rated
                    var defaultTaxCodeLookupId = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
                    // An empty tax rate falls back to the zero-rated code. If that code is also
                    // missing, the row is rejected.
                    if (defaultTaxCodeLookupId != null)
                        productDetail.ProductDetailTaxCodeLookupId = defaultTaxCodeLookupId.Id;
                    else
                    {
                        msgLog = msgLog + "Default Taxcode ZERO RATED for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
                        GoodData = false;
                    }
                }

                //8.Single Item - N
                //8.MultiItem - M
                productDetail.ProductType = "N";


                // A missing CanBeSold value defaults the row to not available for sale ("N").
                if (!string.IsNullOrEmpty(sageProductDetail.CanBeSold))
                    productDetail.ProductDetailAvailableForSaleFlag = sageProductDetail.CanBeSold.Trim();
                else
                    productDetail.ProductDetailAvailableForSaleFlag = "N";

                // The generic default and active flags are copied as given. The back-office exists
                // flag is always set to "Y" for rows that come from this import.
                productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;
                productDetail.ProductDetailActiveFlag = sageProductDetail.ProductActive;
                productDetail.ProductDetailBOExistsFlag = "Y";
                productDetail.DateTimeStamp = DateTime.Now;
                productDetail.CreationDate = DateTime.Now;
                // Every imported row is flagged as on promotion, and its timestamps are set to the
                // time of mapping.
                productDetail.IsOnPromotion = true;
                // The pack code is resolved to an existing product's id by a trimmed,
                // case-insensitive code match. A blank or unknown code gives DvpId 0.
                if (!string.IsNullOrEmpty(sageProductDetail.DesignerValuePackCode))
                {
                    var dvpId = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.Trim().ToUpper() == sageProductDetail.DesignerValuePackCode.Trim().ToUpper());
                    if (dvpId != null)
                    {
                        productDetail.DvpId = dvpId.Id;
                    }
                    else
                    {
                        productDetail.DvpId = 0;
                    }
                }
                else
                    productDetail.DvpId = 0;

                if (string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
                {
                    productDetail.TypeOfGoods = "NOTYPE";
                }
                else
                {
                    productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods;
                }

                if (!string.IsNullOrEmpty(sageProductDetail.ProductColour))
                {
                    sageProductDetail.ProductColour = sageProductDetail.ProductColour.Substring(0, sageProductDetail.ProductColour.Length < 20 ? sageProductDetail.ProductColour.Length : 20);
                    // The colour name is cut to 20 characters and matched case-insensitively. An
                    // unknown name is inserted as given and then read back, so that the model
                    // holds the stored entity with its id.
                    productDetail.Colour = colourRepository.Query.FirstOrDefault(a => a.ColourName.ToUpper() == sageProductDetail.ProductColour.ToUpper());
                    if (productDetail.Colour == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.ProductColour))
                        {
                            var newColour = new Colour
                            {
                                ColorCode = null,
                                ColourName = sageProductDetail.ProductColour,
                                DateTimeStamp = DateTime.Now
                            };

                            colourRepository.Add(newColour);
                            colourRepository.SaveChanges();

                            // The insert is saved through the row's context. If the row later
                            // fails, the new colour is rolled back together with the rest of that
                            // row's work.
                            productDetail.Colour = colourRepository.Query.FirstOrDefault(a => a.ColourName.ToUpper() == sageProductDetail.ProductColour.ToUpper());
                        }
                    }
                }
                else
                {
                    var defaultColour = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
                    if (defaultColour != null)
                    {
                        productDetail.Colour = defaultColour;
                    }
                }

                if (!string.IsNullOrEmpty(sageProductDetail.Size))
                {
                    sageProductDetail.Size = sageProductDetail.Size.Substring(0, sageProductDetail.Size.Length < 20 ? sageProductDetail.Size.Length : 20);
                    // The size is cut to 20 characters and matched case-insensitively. A new size
                    // is stored upper-cased as both code and description, so "xl" becomes "XL".
                    productDetail.Size = sizeRepository.Query.FirstOrDefault(a => a.SizeCode.ToUpper() == sageProductDetail.Size.ToUpper());
                    if (productDetail.Size == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.Size))
                        {
                            var newSize = new Size()
                            {
                                DateTimeStamp = DateTime.Now,
                                SizeCode = sageProductDetail.Size.ToUpper(),
                                SizeDesc = sageProductDetail.Size.ToUpper()

                            };

                            sizeRepository.Add(newSize);
                            sizeRepository.SaveChanges();

                            productDetail.Size = sizeRepository.Query.FirstOrDefault(a => a.SizeCode.ToUpper() == sageProductDetail.Size.ToUpper());
                        }
                    }
                }
                else
                {
                    var defaultSize = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.ToUpper() == "N/A");
                    if (defaultSize != null)
                    {
                        productDetail.Size = defaultSize;
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
                {
                    // Configuration options follow the same find-or-create pattern, without
                    // truncation, storing the description as given.
                    productDetail.Configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == sageProductDetail.ProductConfig.ToUpper());
                    if (productDetail.Configuration == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
                        {
                            var newConfigurationOption = new ConfigurationOption()
                            {
                                ConfigurationDesc = sageProductDetail.ProductConfig,
                                DateTimeStamp = DateTime.Now
                            };

                            configurationOptionRepository.Add(newConfigurationOption);
                            configurationOptionRepository.SaveChanges();

                            productDetail.Configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == sageProductDetail.ProductConfig.ToUpper());
                        }
                    }
                }
                else
                {
                    // Blank colour, size and configuration values fall back to their "N/A" rows
                    // when those exist. Otherwise the model property is left unset.
                    var defaultconfigurationOption = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
                    if (defaultconfigurationOption != null)
                    {
                        productDetail.Configuration = defaultconfigurationOption;
                    }

                }

                //default size grouping 
                var defaultSizeGrouping = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
                // Every product gets the "N/A" size grouping when it exists. Nothing in the row
                // selects a different one.
                if (defaultSizeGrouping != null)
                {
                    productDetail.SizeGrouping = defaultSizeGrouping;
                }


                decimal parsedVolume;
                decimal parsedHeight;
                decimal parsedWidth;
                decimal parsedLength;
                // TryParse leaves 0 for text that does not parse. The checks further down only use
                // the parsed value when the source is non-empty, so "abc" becomes 0 while an empty
                // value becomes 1.
                decimal.TryParse(sageProductDetail.Volume, out parsedVolume);
                decimal.TryParse(sageProductDetail.Height, out parsedHeight);
                decimal.TryParse(sageProductDetail.Width, out parsedWidth);
                decimal.TryParse(sageProductDetail.Length, out parsedLength);

                // The first control row supplies the fallback units of measure when the row leaves
                // a unit blank.
                var eCommerceControl = ecommerceControlRepository.Query.FirstOrDefault();

                if (!string.IsNullOrEmpty(sageProductDetail.SaleUnit))
                {
                    productDetail.SaleUnit = sageProductDetail.SaleUnit;
                }
                else
                {
                    // The sale unit defaults to "EA" when the row has none.
                    productDetail.SaleUnit = "EA";
                }
                // CaseSize is taken from Filter3Value, which is also used further down as a filter
                // value. For example, "12" gives 12, "12|24" fails to parse and gives 0, and an
                // empty value gives 1.
                if (!string.IsNullOrEmpty(sageProductDetail.Filter3Value))
                {
                    int size;
                    int.TryParse(sageProductDetail.Filter3Value, out size);
                    productDetail.CaseSize = size;
                }
                else
                {
                    productDetail.CaseSize = 1;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.WeightUOM))
                {
                    productDetail.WeightUnit = sageProductDetail.WeightUOM;
                }
                else
                {
                    productDetail.WeightUnit = eCommerceControl.WeightUnit;
                }
                // Weight is taken from Filter6Value in the same way. Unparsable text gives 0 and
                // an empty value gives 1.
                if (!string.IsNullOrEmpty(sageProductDetail.Filter6Value))
                {
                    decimal weight;
                    decimal.TryParse(sageProductDetail.Filter6Value, out weight);
                    productDetail.Weight = weight;
                }
                else
                {
                    productDetail.Weight = 1;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.VolumeUOM))
                {
                    productDetail.VolumeUnit = sageProductDetail.VolumeUOM;
                }
                else
                {
                    productDetail.VolumeUnit = eCommerceControl.VolumeUnit;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Volume))
                {
                    productDetail.Volume = parsedVolume;
                }
                else
                {
                    productDetail.Volume = 1;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.HeightUOM))
                {
                    productDetail.HeightUnit = sageProductDetail.HeightUOM;
                }
                else
                {
                    productDetail.HeightUnit = eCommerceControl.VolumeUnit;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Height))
                {
                    productDetail.Height = parsedHeight;
                }
                else
                {
                    productDetail.Height = 1;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.WidthUOM))
                {
                    productDetail.WidthUnit = sageProductDetail.WidthUOM;
                }
                else
                {
                    productDetail.WidthUnit = eCommerceControl.VolumeUnit;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Width))
                {
                    productDetail.Width = parsedWidth;
                }
                else
                {
                    productDetail.Width = 1;
                }

                if (!string.IsNullOrEmpty(sageProductDetail.LengthUOM))
                {
                    productDetail.LengthUnit = sageProductDetail.LengthUOM;
                }
                else
                {
                    productDetail.LengthUnit = eCommerceControl.VolumeUnit;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Length))
                {
                    productDetail.Length = parsedLength;
                }
                else
                {
                    productDetail.Length = 1;
                }

                // The brand falls back to "NOBRAND", matching the default brand resolved in the
                // constructor.
                if (!string.IsNullOrEmpty(sageProductDetail.Brand))
                    productDetail.BrandName = sageProductDetail.Brand.Trim();
                else
                {
                    productDetail.BrandName = "NOBRAND";
                }
                // The group falls back to "NOGROUP" and the subgroup to "N/A".
                if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductGroup))
                    productDetail.ProductGroup = sageProductDetail.EcommerceProductGroup.Trim();
                else
                {
                    productDetail.ProductGroup = "NOGROUP";
                }

                if (!string.IsNullOrEmpty(sageProductDetail.SubGroup))
                    productDetail.SubGroup = sageProductDetail.SubGroup.Trim();
                else
                {
                    productDetail.SubGroup = "N/A";
                }

                // Prices are kept as trimmed strings and default to "0". Converting them to
                // numbers is left to SaveProductDetails.
                if (!string.IsNullOrEmpty(sageProductDetail.Rrp))
                    productDetail.RRPrice = sageProductDetail.Rrp.Trim();
                else
                {
                    //default the RRPrice to 0
                    productDetail.RRPrice = "0";
                }

                if (!string.IsNullOrEmpty(sageProductDetail.CostPrice))
                    productDetail.CostPrice = sageProductDetail.CostPrice.Trim();
                else
                {
                    productDetail.CostPrice = "0";
                }

                if (!string.IsNullOrEmpty(sageProductDetail.BasePrice))
                    productDetail.BasePrice = sageProductDetail.BasePrice.Trim();
                else
                {
                    productDetail.BasePrice = "0";
                }

                if (!string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
                    productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods.Trim();
                else
                {
                    productDetail.TypeOfGoods = "NOTYPE";
                }

                if (!string.IsNullOrEmpty(sageProductDetail.WebDescription))
                    productDetail.WebDescription = sageProductDetail.WebDescription.Trim();

                // A missing product name rejects the row, but mapping continues, so all of the
                // row's problems are reported in one message.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductName))
                    productDetail.ProductName = sageProductDetail.ProductName.Trim();
                else
                {
                    GoodData = false;
                    msgLog = msgLog + "ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
                    logger.Error("ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
                }



                #region Product Generic
                // Only a null generic code rejects the row. An empty code still builds a
                // ProductGeneric. The generic is built fresh each time, and matching it to stored
                // records is left to the save.
                if (sageProductDetail.GenericProduct == null)
                {
                    GoodData = false;
                    msgLog = msgLog + "Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
                    logger.Error("Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
                }
                else
                {
                    var saleproductGeneric = new ProductGeneric
                    {
                        DateTimeStamp = DateTime.Now,
                        ProductGenericCode = sageProductDetail.GenericProduct,
                        ProductGenericDescription = sageProductDetail.GenericDescription,
                        ProductGenericName = sageProductDetail.GenericName
                    };

                    productDetail.ProductGeneric = saleproductGeneric;
                }
                #endregion

                // Meta fields, the GTIN and text fields are copied as-is and may be null.
                // TextField5 is stored as Style.
                productDetail.MetaKey = sageProductDetail.MetaKeywords;
                productDetail.MetaTitle = sageProductDetail.MetaTitle;
                productDetail.MetaDescription = sageProductDetail.MetaDescription;
                productDetail.GtinNumber = sageProductDetail.GtinNumber;
                productDetail.TextField1 = sageProductDetail.TextField1;
                productDetail.TextField2 = sageProductDetail.TextField2;
                productDetail.TextField3 = sageProductDetail.TextField3;
                productDetail.TextField4 = sageProductDetail.TextField4;
                productDetail.Style = sageProductDetail.TextField5;

                // The additional groups and types 1 to 3 are copied without trimming or defaults.
                productDetail.ProductGroup1 = sageProductDetail.EcomAdGroup1;
                productDetail.ProductGroup2 = sageProductDetail.EcomAdGroup2;
                productDetail.ProductGroup3 = sageProductDetail.EcomAdGroup3;
                productDetail.TypeOfGoods1 = sageProductDetail.EcomAType1;
                productDetail.TypeOfGoods2 = sageProductDetail.EcomAType2;
                productDetail.TypeOfGoods3 = sageProductDetail.EcomAType3;
                // Config falls back to 0 when the value is missing or does not parse.
                int config = 0;
                int.TryParse(sageProductDetail.Config, out config);
                productDetail.Config = config;
                productDetail.Currency = sageProductDetail.Currency;
                productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;

                #region Filters, Visibility and Packaging
                //Filters
                var filterArray = new List<CommonClasses.FilterItems>();
                // Each of the twelve filter pairs needs both a type and a value. The value is
                // split on "|", empty pieces are dropped and each piece is trimmed. For example,
                // type "Material" with value "Wool| Cotton||" adds (Material, Wool) and (Material,
                // Cotton).
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType1) && !string.IsNullOrEmpty(sageProductDetail.Filter1Value))
                {
                    var filterTypes = sageProductDetail.Filter1Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType1.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType2) && !string.IsNullOrEmpty(sageProductDetail.Filter2Value))
                {
                    var filterTypes = sageProductDetail.Filter2Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType2.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType3) && !string.IsNullOrEmpty(sageProductDetail.Filter3Value))
                {
                    var filterTypes = sageProductDetail.Filter3Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType3.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType4) && !string.IsNullOrEmpty(sageProductDetail.Filter4Value))
                {
                    var filterTypes = sageProductDetail.Filter4Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType4.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType5) && !string.IsNullOrEmpty(sageProductDetail.Filter5Value))
                {
                    var filterTypes = sageProductDetail.Filter5Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType5.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType6) && !string.IsNullOrEmpty(sageProductDetail.Filter6Value))
                {
                    var filterTypes = sageProductDetail.Filter6Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType6.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType7) && !string.IsNullOrEmpty(sageProductDetail.Filter7Value))
                {
                    var filterTypes = sageProductDetail.Filter7Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType7.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType8) && !string.IsNullOrEmpty(sageProductDetail.Filter8Value))
                {
                    var filterTypes = sageProductDetail.Filter8Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType8.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType9) && !string.IsNullOrEmpty(sageProductDetail.Filter9Value))
                {
                    var filterTypes = sageProductDetail.Filter9Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType9.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType10) && !string.IsNullOrEmpty(sageProductDetail.Filter10Value))
                {
                    var filterTypes = sageProductDetail.Filter10Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType10.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType11) && !string.IsNullOrEmpty(sageProductDetail.Filter11Value))
                {
                    var filterTypes = sageProductDetail.Filter11Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType11.Trim(), Value = item.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType12) && !string.IsNullOrEmpty(sageProductDetail.Filter12Value))
                {
                    var filterTypes = sageProductDetail.Filter12Value.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in filterTypes)
                    {
                        filterArray.Add(new CommonClasses.FilterItems { Type = sageProductDetail.FilterType12.Trim(), Value = item.Trim() });
                    }
                }

                // The list is assigned even when it is empty, so the model always has a filter
                // collection after mapping.
                productDetail.FilterItems = filterArray;

                //Visibility Group

                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility1))
                    productDetail.ProductVisibility1 = sageProductDetail.ProductVisibility1.Trim();
                // Visibility values are trimmed and copied only when non-empty. Otherwise the
                // model property keeps its initial value.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility2))
                    productDetail.ProductVisibility2 = sageProductDetail.ProductVisibility2.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility3))
                    productDetail.ProductVisibility3 = sageProductDetail.ProductVisibility3.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility4))
                    productDetail.ProductVisibility4 = sageProductDetail.ProductVisibility4.Trim();
                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility5))
                    productDetail.ProductVisibility5 = sageProductDetail.ProductVisibility5.Trim();

                #region Defect - Packaging type not linked with products

                //default is no packaging
                var itemPackagingId = packagingGroupRepository.Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == "no packaging");
                // The "no packaging" group is found by a case-insensitive, trimmed match.
                if (itemPackagingId != null)
                {
                    productDetail.PackagingId = itemPackagingId.Id;
                }
                else
                {
                    // When the packaging group is missing, PackagingId becomes 0 and a message is
                    // recorded, but the row still counts as valid.
                    msgLog = msgLog + "No PackagingId found for Product : " + sageProductDetail.EcommerceProductCode;
                    productDetail.PackagingId = 0;
                }

                #endregion
                #endregion

                // Reaching this point returns the combined verdict of every check above.
                return GoodData;
            }
            catch (EntityException ex)
            {
                // Database-level failures during the lookups or inserts reject the row. The
                // message carries the exception, and the caller's uncommitted transaction discards
                // any partial inserts.
                GoodData = false;
                msgLog += "Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex;
                logger.Error("Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex);
                return GoodData;
            }
            catch (Exception ex)
            {
                // Any other exception also rejects the row, with the same kind of message under a
                // different label, so the two failure kinds can be told apart in the logs.
                GoodData = false;
                msgLog += "Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex;
                logger.Error("Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex);
                return GoodData;
            }
        }

    }
}
