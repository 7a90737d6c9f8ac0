/*
 * Pulls product rows from a Sage web service and writes them into the eCommerce database as
 * product details. The constructor builds repositories on one shared context and resolves default
 * colour, size, size grouping, configuration, brand and tax code ids. ImportProducts first checks
 * the service configuration, the schedule and any unfinished exchange. It then records a Started
 * data exchange, requests products changed since a date, maps each row through FillProductDetails
 * and saves it in its own context and transaction. Afterwards it refreshes slugs and web data, may
 * rebuild JSON, and writes timestamps, counts and the HTML message log back to the configuration
 * and exchange record.
 */
using log4net;
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Management;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.ServiceModel;
using System.Data.Entity;
using NORDEMEX.eCommerce.Integration.Services.Properties;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// ImportProducts reassigns the repository fields and clears MessageLog, so instance state
    /// changes during a call. Two concurrent calls on one instance would overwrite each other's
    /// repositories and log text.
    /// </summary>
    class ProductManagementSage : ManagementBase
    {
        #region Private Properties
        /// <summary>
        /// These repositories start on the single context created in the constructor.
        /// ImportProducts swaps most of them onto a fresh context for each product, and again in
        /// its finally block. Those the constructor does not create stay null until the product
        /// loop assigns them, for example productBackOfficeRepository, typeofgoodsRepository and
        /// packagingGroupRepository.
        /// </summary>
        private NORDEMEX.eCommerce.Repositories.IProductDetailRepository productDetailRepository { get; set; }
        private IProductBackOfficeLinkRepository productBackOfficeRepository { get; set; }
        private IBrandRepository brandRepository { get; set; }
        private ITypeofGoodsRepository typeofgoodsRepository { get; set; }
        private IGroupRepository groupRepository { get; set; }
        private IGroupSortOrderRepository groupSortOrderRepository { get; set; }
        private ISubGroupRepository subgroupRepository { get; set; }
        private ISubGroupSortOrderRepository subGroupSortOrderRepository { get; set; }
        private IColourRepository colourRepository { get; set; }
        private ISizeRepository sizeRepository { get; set; }
        private IConfigurationOptionRepository configurationOptionRepository { get; set; }
        private IECommerceControlRepository ecommerceControlRepository { get; set; }
        private IFilterItemRepository filterItemRepository { get; set; }
        private IFilterTypeRepository filterTypeRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IProductGenericRepository productGenericRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IUrlLookupRepository urlLookupRepository { get; set; }
        private IProductLinkRepository productLinkRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private IProductVisibilityRepository productVisibiltyRepository { get; set; }
        private ICustomerTypeRepository customerTypeRepository { get; set; }
        private IProductMediaRepository productMediaRepository { get; set; }
        private IMediaLibrarysRepository mediaLibrarysRepository { get; set; }
        private IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }
        private IProductPriceRepository productPriceRepository { get; set; }
        private ISEODetailsRepository seoDetailsRepository { get; set; }
        private IProductAssociationRepository productAssociationRepository { get; set; }
        private ISizeGroupingRepository sizeGroupingRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IPackagingGroupRepository packagingGroupRepository { get; set; }
        private IUserRepository userRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private ILanguageDescriptionRepository languageDescriptionRepository { get; set; }
        private ILanguageRepository languageRepository { get; set; }
        private IProductBuildOptionRepository productBuildOptionRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Holds the raw rows from the latest GetProducts reply. It is set only when a reply
        /// arrives and is never cleared, so a later call that gets no reply leaves the previous
        /// run's rows in place.
        /// </summary>
        public ArrayOfGetProductsResponseTypeRowRow[] m_productResponseType { get; set; }
        /// <summary>
        /// Holds the default ids found by the constructor, which are handed unchanged to every
        /// SaveProductDetails call. A lookup that finds nothing leaves that id at whatever
        /// DefaultProductData starts with.
        /// </summary>
        private CommonClasses.DefaultProductData defaultProductData = new CommonClasses.DefaultProductData();
        /// <summary>
        /// The logger is named after the declaring type through reflection, so log lines are tagged
        /// with this class.
        /// </summary>
        private readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Public Methods
        /// <summary>
        /// Every repository created here shares the one context from GetNORDEMEXDbContext. The
        /// default lookups below and the checks at the start of ImportProducts therefore run
        /// against that context. The lookups run once per instance, so default rows added later are
        /// not picked up until a new instance is built.
        /// </summary>
        public ProductManagementSage(string eCommerceConnectionString) :
            base(eCommerceConnectionString)
        {
            var NORDEMEXContext = GetNORDEMEXDbContext();
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(NORDEMEXContext);
            this.dataExchangeRepository = new DataExchangeRepository(NORDEMEXContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(NORDEMEXContext);
            this.productDetailRepository = new ProductDetailRepository(NORDEMEXContext);
            this.brandRepository = new BrandRepository(NORDEMEXContext);
            this.groupRepository = new GroupRepository(NORDEMEXContext);
            this.subgroupRepository = new SubGroupRepository(NORDEMEXContext);
            this.mediaLibrarysRepository = new MediaLibrarysRepository(NORDEMEXContext);
            this.productMediaRepository = new ProductMediaRepository(NORDEMEXContext);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(NORDEMEXContext);
            this.colourRepository = new ColourRepository(NORDEMEXContext);
            this.sizeRepository = new SizeRepository(NORDEMEXContext);
            this.sizeGroupingRepository = new SizeGroupingRepository(NORDEMEXContext);
            this.configurationOptionRepository = new ConfigurationOptionRepository(NORDEMEXContext);
            this.ecommerceControlRepository = new ECommerceControlRepository(NORDEMEXContext);
            this.companyDetailRepository = new CompanyDetailRepository(NORDEMEXContext);
            this.currencyRepository = new CurrencyRepository(NORDEMEXContext);
            this.systemConfigurationRepository = new SystemConfigurationRepository(NORDEMEXContext);

            //Taking the default colour, size, sizegroup, ConfigurationId
            var colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
            // Each default is matched by comparing the upper-cased name with "N/A", so "n/a" also
            // qualifies. Surrounding spaces would not match, because these lookups, unlike the
            // brand and tax code ones, do not trim.
            if (colour != null)
                defaultProductData.ColourId = colour.Id;

            var size = sizeRepository.Query.FirstOrDefault(c => c.SizeCode.ToUpper() == "N/A");
            if (size != null)
                defaultProductData.SizeId = size.Id;

            var sizegroup = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
            if (sizegroup != null)
                defaultProductData.SizeGroupingId = sizegroup.Id;

            var configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
            if (configuration != null)
                defaultProductData.ConfigurationId = configuration.Id;

            // The brand default needs a non-empty name and compares it trimmed and upper-cased, so
            // " NoBrand " matches.
            var brand = brandRepository.Query.Where(x => !string.IsNullOrEmpty(x.BrandName) && x.BrandName.Trim().ToUpper() == "NOBRAND").FirstOrDefault();
            if (brand != null)
                defaultProductData.BrandId = brand.Id;

            // The zero-rated VAT code is the one whose SystemConfigColumn2 reads "ZERO RATED",
            // ignoring case and surrounding spaces. FillInBasicProductDetailInformation repeats
            // this lookup for rows that carry no TaxRate.
            var taxcode = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
            if (taxcode != null)
                defaultProductData.ProductDetailTaxCodeLookupId = taxcode.Id;

        }
        /// <summary>
        /// Runs one import pass and returns a Response whose Success and Message describe the run.
        /// A null fromDate takes the start date from GetLastUpdateDateServiceConfiguration for
        /// ImportProducts/Sagev1000, while a value overrides it. The early exits for a disabled,
        /// not-due or already-running job return Success true without writing to the database.
        /// </summary>
        public Response ImportProducts(DateTime? fromDate)
        {
            Response NORDEMEXResponse = new Response();

            // These failure defaults survive only when the finally block cannot update the
            // exchange record because dataExchange is still null. Otherwise both Success and
            // Message are replaced there.
            NORDEMEXResponse.Success = false;
            NORDEMEXResponse.Message = "ImportProducts operation failed";

            NORDEMEX.eCommerce.Domain.Entities.DataExchange dataExchange = null;

            string soapReply = string.Empty;
            string soapRequest = string.Empty;
            GetProductsType getProductsRequest = null;
            GetProductsResponseType getProductsResponse = null;
            // Starts at a placeholder and is replaced from the service configuration inside the
            // try. After that it only moves forward, to the newest ModifiedDate among products
            // saved successfully, and the finally block writes it back to the configuration.
            DateTime LatestServiceUpdateDateTimeStamp = new DateTime(1900, 01, 01);
            DateTime newDateTimeStamp = new DateTime(1900, 01, 01);
            // Captured before any work starts, so the configuration's DateTimeStamp records when
            // this run began rather than when it ended.
            newDateTimeStamp = DateTime.Now;
            bool bSuccess = false;
            string productCode = "";
            string productSuccessAdded = string.Empty;
            // numAdded, numUpdated and numFailed end up in the exchange record's Added, Updated
            // and Failed columns.
            int numAdded = 0;
            int numUpdated = 0;
            int numFailed = 0;
            int numRecords = 0;

            // MessageLog gathers HTML fragments such as </br> and coloured <b> tags across the
            // whole run and becomes Response.Message. It is emptied first so text left by a
            // previous call on this instance is dropped.
            MessageLog.Clear();
            // Get Service Configuration
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "Sagev1000" && sc.ServiceName == "ImportProducts");
            // Only an enabled configuration named ImportProducts is used. When none matches, the
            // call still reports success with a not-enabled message, so a switched-off job is not
            // treated as an error.
            if (serviceConfiguration == null)
            {
                NORDEMEXResponse.Success = true;
                logger.Info("ImportProducts Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProducts Not Enabled. Please check service configuration.</br>");
                NORDEMEXResponse.Message = MessageLog.ToString();
                return NORDEMEXResponse;
            }

            // Evaluate service configuration run time against current time
            bool bRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            // GetJobRunTime weighs the configuration's schedule against the current time. A job
            // that is not due yet returns success with a NotRun message.
            if (!bRun)
            {
                NORDEMEXResponse.Success = true;
                logger.Info("NotRun - ImportProducts Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportProducts Not Due to run yet.</br>");
                NORDEMEXResponse.Message = MessageLog.ToString();
                return NORDEMEXResponse;
            }
            // Check if service is already running.
            var dbDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);
            // A Started exchange for this configuration normally means another run is in progress,
            // so this call backs off. One whose stamp is more than a day old counts as abandoned:
            // it is deleted and the run goes on. For example, a record stamped 30 hours ago is
            // removed, while one stamped 5 hours ago makes this call return.
            if (dbDataExchange != null)
            {
                if (dbDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dbDataExchange);
                }
                else
                {
                    NORDEMEXResponse.Success = true;
                    logger.Info("NotRun - ImportProducts still running.");
                    MessageLog.AppendLine("NotRun - ImportProducts still running.</br>");
                    NORDEMEXResponse.Message = MessageLog.ToString();
                    return NORDEMEXResponse;
                }
            }

            // Once execution enters this try, the finally block always runs and writes the
            // configuration and exchange record. The early returns above skip it.
            try
            {
                CommonUtils vcommonUtils = GetCommonUtils();

                LatestServiceUpdateDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The Started record is saved before Sage is called, so a concurrent call hits the
                // running check above for the whole length of this import.
                dataExchange = new NORDEMEX.eCommerce.Domain.Entities.DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Started;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                SageServiceIntegration sageWebService = GetSageServiceIntegration();


                Sagev1000.ServiceClient sageServiceClient = null;
                // A null client means no service reference was obtained. That path ends in the
                // "Please check if the sage Integration Service is Active." failure further down.
                sageServiceClient = sageWebService.GetSageServiceReference();

                if (sageServiceClient != null)
                {
                    try
                    {
                        DateTime dtLastExportDate = new DateTime(1900, 01, 01);
                        if (!fromDate.HasValue)
                        {
                            dtLastExportDate = vcommonUtils.GetLastUpdateDateServiceConfiguration("ImportProducts", "Sagev1000");
                        }
                        else
                        {
                            dtLastExportDate = (DateTime)fromDate;
                        }
                        getProductsRequest = new GetProductsType();
                        // Sage receives the date as text with no separators in the time part. For
                        // example, 14:05:09.250 is sent as 140509.250 after the dashed date and a
                        // space.
                        getProductsRequest.UpdateDate = dtLastExportDate.ToString("yyyy-MM-dd HHmmss.fff");

                        getProductsResponse = sageServiceClient.GetProducts(getProductsRequest);

                    }
                    catch (FaultException fex)
                    {

                        // A SOAP fault leaves getProductsResponse null, so the null-reply branch
                        // below still runs. soapReply keeps the fault text, because the finally
                        // block overwrites it only when a response exists, so the audit record
                        // shows the fault.
                        bSuccess = false;

                        soapReply = "";

                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + fex.Message);
                        logger.Error("SOAP Message Reason : " + fex.Reason?.ToString());
                        soapReply = "SOAP Error Message : " + fex.Message + " , SOAP Error Reason : " + fex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other call failures are logged, but soapReply stays empty and the status
                        // is left to the finally block. That block marks the exchange Failed
                        // because bSuccess is false.
                        bSuccess = false;
                        logger.Error("Failed GetProducts request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetProducts request : " + ex + "</b><br>");
                    }
                    // Rows are processed only when a reply arrived. A reply with an empty row list
                    // still counts as success, changes nothing and leaves the stamp where the
                    // configuration had it.
                    if (getProductsResponse != null)
                    {
                        NORDEMEXResponse.Success = true;

                        m_productResponseType = getProductsResponse.GetProductsResult;
                        // bSuccess starts true and each row ANDs its own result into it. One
                        // failed row therefore fails the whole run, even though rows saved before
                        // and after it stay committed.
                        bSuccess = true;
                        int recordCount = 0;
                        // These lookups run once, on the constructor's context, and the same
                        // objects go to every product's save. Rows changed while the loop runs are
                        // not re-read.
                        ECommerceControl eCommerceControl = GetECommerceControl(ecommerceControlRepository);
                        CompanyDetail companyDetail = GetCompanyDetail(companyDetailRepository);
                        List<SystemConfiguration> sysConfigs = ProductBOSysConfigs(systemConfigurationRepository);
                        ERPCredentials erpCredentials = GetERPCredentials();
                        // All currencies are read into memory once and passed to each
                        // SaveProductDetails call.
                        List<Currency> dbCurencies = currencyRepository.Query.ToList();
                        // Test mode caps how many valid rows are handled. SetTestMode is called
                        // twice, once for each value it supplies.
                        bool isInTestMode = SetTestMode(systemConfigurationRepository).IsInTestMode;
                        int testModeMaxRows = SetTestMode(systemConfigurationRepository).TestModeMaxRows;
                        foreach (var product in getProductsResponse.GetProductsResult)
                        {
                            // productCode keeps the untruncated code of the current row, so the
                            // outer catch can name the row being processed when an unexpected
                            // exception escaped.
                            productCode = product.EcommerceProductCode;
                            bool bProductSuccess = false;
                            string msgLog = "";

                            // Each text field is cut to a fixed maximum before mapping: 50
                            // characters for the code, 250 for the name, URL and text fields, 10
                            // for units and 30 for the GTIN. A 60-character code keeps its first
                            // 50 characters. Empty or null values are left as they are.
                            if (!string.IsNullOrEmpty(product.EcommerceProductCode))
                                product.EcommerceProductCode = product.EcommerceProductCode.Substring(0, product.EcommerceProductCode.Length < 50 ? product.EcommerceProductCode.Length : 50);
                            if (!string.IsNullOrEmpty(product.ProductName))
                                product.ProductName = product.ProductName.Substring(0, product.ProductName.Length < 250 ? product.ProductName.Length : 250);
                            if (!string.IsNullOrEmpty(product.VendorURL))
                                product.VendorURL = product.VendorURL.Substring(0, product.VendorURL.Length < 250 ? product.VendorURL.Length : 250);
                            if (!string.IsNullOrEmpty(product.SaleUnit))
                                product.SaleUnit = product.SaleUnit.Substring(0, product.SaleUnit.Length < 10 ? product.SaleUnit.Length : 10);
                            if (!string.IsNullOrEmpty(product.HeightUOM))
                                product.HeightUOM = product.HeightUOM.Substring(0, product.HeightUOM.Length < 10 ? product.HeightUOM.Length : 10);
                            if (!string.IsNullOrEmpty(product.WeightUOM))
                                product.WeightUOM = product.WeightUOM.Substring(0, product.WeightUOM.Length < 10 ? product.WeightUOM.Length : 10);
                            if (!string.IsNullOrEmpty(product.WidthUOM))
                                product.WidthUOM = product.WidthUOM.Substring(0, product.WidthUOM.Length < 10 ? product.WidthUOM.Length : 10);
                            if (!string.IsNullOrEmpty(product.VolumeUOM))
                                product.VolumeUOM = product.VolumeUOM.Substring(0, product.VolumeUOM.Length < 10 ? product.VolumeUOM.Length : 10);
                            if (!string.IsNullOrEmpty(product.LengthUOM))
                                product.LengthUOM = product.LengthUOM.Substring(0, product.LengthUOM.Length < 10 ? product.LengthUOM.Length : 10);
                            if (!string.IsNullOrEmpty(product.GtinNumber))
                                product.GtinNumber = product.GtinNumber.Substring(0, product.GtinNumber.Length < 30 ? product.GtinNumber.Length : 30);
                            if (!string.IsNullOrEmpty(product.TextField1))
                                product.TextField1 = product.TextField1.Substring(0, product.TextField1.Length < 250 ? product.TextField1.Length : 250);
                            if (!string.IsNullOrEmpty(product.TextField2))
                                product.TextField2 = product.TextField2.Substring(0, product.TextField2.Length < 250 ? product.TextField2.Length : 250);
                            if (!string.IsNullOrEmpty(product.TextField3))
                                product.TextField3 = product.TextField3.Substring(0, product.TextField3.Length < 250 ? product.TextField3.Length : 250);
                            if (!string.IsNullOrEmpty(product.TextField4))
                                product.TextField4 = product.TextField4.Substring(0, product.TextField4.Length < 250 ? product.TextField4.Length : 250);
                            if (!string.IsNullOrEmpty(product.TextField5))
                                product.TextField5 = product.TextField5.Substring(0, product.TextField5.Length < 250 ? product.TextField5.Length : 250);
                            // A row is attempted only when it has both a product code and a
                            // product group. Rows lacking either go to the else branch, count as
                            // failed and fail the run.
                            if (!string.IsNullOrEmpty(product.EcommerceProductCode) && !string.IsNullOrEmpty(product.EcommerceProductGroup))
                            {
                                recordCount++;

                                // The counter is checked after it is incremented. With
                                // TestModeMaxRows 5, the fifth valid row breaks out before it is
                                // saved, so at most four rows are processed. A maximum of 0 never
                                // matches, so every row is processed.
                                if (isInTestMode)
                                {
                                    if (recordCount == testModeMaxRows)
                                    {
                                        break;
                                    }

                                }


                                bool bInitialLoadProductDetails = false;

                                if (!string.IsNullOrEmpty(product.EcommerceProductCode))
                                {
                                    CommonClasses.ManagementProductDetail productDetail = new CommonClasses.ManagementProductDetail();
                                    // Each product gets its own context and transaction, so a
                                    // failure rolls back only that product's writes. The
                                    // repository fields are rebound to this context first, so the
                                    // lookups in FillInBasicProductDetailInformation and the
                                    // writes in SaveProductDetails all go through one transaction.
                                    using (NORDEMEXDbContext connection = GetNORDEMEXDbContext())
                                    {
                                        using (DbContextTransaction transaction = connection.Database.BeginTransaction())
                                        {
                                            try
                                            {
                                                systemConfigurationRepository = new SystemConfigurationRepository(connection);
                                                productDetailRepository = new ProductDetailRepository(connection);
                                                brandRepository = new BrandRepository(connection);
                                                groupRepository = new GroupRepository(connection);
                                                subgroupRepository = new SubGroupRepository(connection);
                                                productBackOfficeRepository = new ProductBackOfficeLinkRepository(connection);
                                                typeofgoodsRepository = new TypeofGoodsRepository(connection);
                                                colourRepository = new ColourRepository(connection);
                                                sizeRepository = new SizeRepository(connection);
                                                configurationOptionRepository = new ConfigurationOptionRepository(connection);
                                                ecommerceControlRepository = new ECommerceControlRepository(connection);
                                                filterItemRepository = new FilterItemRepository(connection);
                                                filterTypeRepository = new FilterTypeRepository(connection);
                                                productGenericRepository = new ProductGenericRepository(connection);
                                                urlLookupRepository = new UrlLookupRepository(connection);
                                                productLinkRepository = new ProductLinkRepository(connection);
                                                companyDetailRepository = new CompanyDetailRepository(connection);
                                                productFilterItemRepository = new ProductFilterItemRepository(connection);
                                                productVisibiltyRepository = new ProductVisibilityRepository(connection);
                                                customerTypeRepository = new CustomerTypeRepository(connection);
                                                productMediaRepository = new ProductMediaRepository(connection);
                                                mediaLibrarysRepository = new MediaLibrarysRepository(connection);
                                                groupFilterTypeRepository = new GroupFilterTypeRepository(connection);
                                                productPriceRepository = new ProductPriceRepository(connection);
                                                seoDetailsRepository = new SEODetailsRepository(connection);
                                                productAssociationRepository = new ProductAssociationRepository(connection);
                                                sizeGroupingRepository = new SizeGroupingRepository(connection);
                                                packagingGroupRepository = new PackagingGroupRepository(connection);

                                                // If mapping fails (missing name, generic code or
                                                // tax code, or an exception), the save is skipped
                                                // and the else branch below counts the row as
                                                // failed. FillProductDetails has already written the
                                                // mapping messages, so msgLog is cleared before the
                                                // save collects its own.
                                                bInitialLoadProductDetails = FillProductDetails(productDetail, product, ref msgLog);
                                                if (bInitialLoadProductDetails)
                                                {
                                                    msgLog = "";
                                                    // SaveProductDetails receives every repository bound
                                                    // to this product's context, plus the shared lookups
                                                    // and defaults. Through SaveResult it reports
                                                    // whether the row was added or updated and whether
                                                    // to keep it (bContinue). The media folder is the
                                                    // system physical path with All_Media and
                                                    // Product_Media appended.
                                                    ProductSave productSave = new ProductSave(ECommerceConnectionString, false);
                                                    SaveResult saveResult =
                                                        productSave.SaveProductDetails(
                                                        productDetail,
                                                        productDetailRepository,
                                                        productBackOfficeRepository,
                                                        subgroupRepository,
                                                        brandRepository,
                                                        typeofgoodsRepository,
                                                        productLinkRepository,
                                                        groupRepository,
                                                        groupFilterTypeRepository,
                                                        filterTypeRepository,
                                                        companyDetailRepository,
                                                        productMediaRepository,
                                                        mediaLibrarysRepository,
                                                        productFilterItemRepository,
                                                        filterItemRepository,
                                                        productVisibiltyRepository,
                                                        productGenericRepository,
                                                        productPriceRepository,
                                                        customerTypeRepository,
                                                        seoDetailsRepository,
                                                        productAssociationRepository,
                                                        colourRepository,
                                                        sizeGroupingRepository,
                                                        sizeRepository,
                                                        configurationOptionRepository,
                                                        dbCurencies,
                                                        systemConfigurationRepository,
                                                        defaultProductData,
                                                        eCommerceControl,
                                                        companyDetail,
                                                        sysConfigs,
                                                        erpCredentials,
                                                        System.IO.Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "All_Media", "Product_Media"),
                                                        ref msgLog,
                                                        false,
                                                        false);
                                                    // Messages from the save are shown even when it
                                                    // succeeded, and msgLog is then emptied.
                                                    if (!string.IsNullOrEmpty(msgLog) )
                                                    {
                                                        MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b>");
                                                        msgLog = "";
                                                    }
                                                    // bContinue decides between commit and rollback,
                                                    // while bAddedValue and bUpdatedValue decide which
                                                    // counter moves. When neither flag is set nothing is
                                                    // committed and no counter changes, yet
                                                    // bProductSuccess can still be true and advance the
                                                    // stamp.
                                                    bProductSuccess = saveResult.bContinue;

                                                    if (saveResult.bAddedValue)
                                                    {
                                                        if (bProductSuccess)
                                                        {
                                                            // The commit happens before the counter moves, so
                                                            // the counts reflect only committed products.
                                                            transaction.Commit();
                                                            // Added and updated ids are both appended with a
                                                            // trailing comma, for example "12,15,". This list
                                                            // drives the slug and web-data refresh after the
                                                            // loop.
                                                            productSuccessAdded += saveResult.ProductId.ToString() + ",";
                                                            numAdded++;
                                                        }
                                                        else
                                                        {

                                                            // A failed save is rolled back, counted once in
                                                            // numFailed and reported with the product code.
                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
                                                            MessageLog.AppendLine("<b style='color: red;'>" + "Failed to add new product for:" + product.EcommerceProductCode + "</b><br>");
                                                            logger.Error("Failed to add new product for:" + product.EcommerceProductCode);
                                                            numFailed++;
                                                        }
                                                    }
                                                    else if (saveResult.bUpdatedValue)
                                                    {
                                                        if (bProductSuccess)
                                                        {
                                                            transaction.Commit();
                                                            productSuccessAdded += saveResult.ProductId.ToString() + ",";
                                                            numUpdated++;
                                                        }
                                                        else
                                                        {

                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
                                                            MessageLog.AppendLine("<b style='color: red;'>" + "Failed to update product :" + product.EcommerceProductCode + "</b><br>");
                                                            logger.Error("Failed to update product :" + product.EcommerceProductCode);
                                                            numFailed++;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached when mapping failed. The message says
                                                    // "update" even for a product that would have been
                                                    // new, because the save never ran to decide.
                                                    numFailed++;
                                                    logger.Error("Failed to update product :" + product.EcommerceProductCode);
                                                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to update product :" + product.EcommerceProductCode + "</b><br>");
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                // Any exception from mapping or saving rolls back
                                                // only this product, and the loop moves on to the
                                                // next row.
                                                transaction.Rollback();
                                                numFailed++;
                                                logger.Error("Failed to add/update product :" + product.EcommerceProductCode + " Exception : " + e);
                                                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to add/update product :" + product.EcommerceProductCode + " Exception : " + e.Message + "</b><br>");
                                            }
                                            finally
                                            {
                                                transaction.Dispose();
                                            }
                                        }
                                    }


                                }
                                else
                                {
                                    numFailed++;
                                    logger.Error("Failed to update product EcommerceProductCode can not empty:" + product.EcommerceProductCode);
                                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to update product  EcommerceProductCode can not empty:" + product.EcommerceProductCode + "</b><br>");
                                }

                                // Only successfully saved rows move the stamp. If ModifiedDate
                                // fails to parse, TryParse yields DateTime.MinValue, which never
                                // beats the current stamp. With a stored stamp of 10:00 and saved
                                // rows modified at 09:00 and 11:30, the stamp ends at 11:30
                                // whatever order the rows arrive in.
                                if (bProductSuccess)
                                {
                                    DateTime dataKeysExportDateTimeUTC = new DateTime(1900, 01, 01);
                                    DateTime.TryParse(product.ModifiedDate, out dataKeysExportDateTimeUTC);
                                    if (LatestServiceUpdateDateTimeStamp.CompareTo(dataKeysExportDateTimeUTC) < 0)
                                    {
                                        LatestServiceUpdateDateTimeStamp = dataKeysExportDateTimeUTC;
                                    }
                                }
                                bSuccess &= bProductSuccess;
                            }
                            else
                            {
                                numFailed++;
                                logger.Error("Failed to add/update the Product with empty/blank Product Code OR Product group.");
                                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to add/update the Product with empty/blank Product Code OR Product group." + "</b><br>");
                                bSuccess = false;
                            }
                        }
                        // The refresh runs only when at least one product was committed in this
                        // run.
                        if ((numAdded > 0 || numUpdated > 0) && productSuccessAdded != "")
                        {
                            NORDEMEXDbContext connection = GetNORDEMEXDbContext();
                            systemConfigurationRepository = new SystemConfigurationRepository(connection);
                            userRepository = new UserRepository(connection);

                            try
                            {
                                MessageLog.AppendLine("<b style='color: green;'>Started updating slugs for updated products.</b></br>");

                                // Slugs are rebuilt through the connection string, for just the
                                // ids committed in this run. An exception here marks the run
                                // failed but does not undo any product already committed.
                                productDetailRepository.UpdateProductSlugs(ECommerceConnectionString, productSuccessAdded);
                                MessageLog.AppendLine("<b style='color: green;'>updated slugs for updated products successfully.</b></br>");

                                // bSuccess is combined with the web-data result, so product
                                // failures recorded earlier in the loop are kept.
                                bSuccess &= GetCommonUtils().UpdateWebData(ref MessageLog, productSuccessAdded, true, true);
                            }
                            catch (Exception e)
                            {
                                bSuccess = false;
                                MessageLog.AppendLine("<b style='color: red;'> Update Slugs : " + e.ToString() + ".</b></br>");
                            }

                        }

                    }
                    else
                    {

                        // No reply at all, including after either catch above, fails the run. The
                        // explanation is put in front of the default failure text.
                        bSuccess = false;
                        NORDEMEXResponse.Message = "Failed ImportProducts request. Reply is null. " + NORDEMEXResponse.Message;
                        logger.Error(NORDEMEXResponse.Message);
                        MessageLog.AppendLine("<b style='color: red;'>" + NORDEMEXResponse.Message + "</b><br>");
                    }
                }
                else
                {
                    // Without a client no request is sent, so the run fails and the request and
                    // reply stay empty in the audit.
                    bSuccess = false;
                    NORDEMEXResponse.Message = "Please check if the sage Integration Service is Active.";
                    logger.Error(NORDEMEXResponse.Message);
                    MessageLog.AppendLine("<b style='color: red;'>" + NORDEMEXResponse.Message + "</b><br>");
                }
            }
            catch (Exception ex)
            {
                // Catches anything not handled per product, such as a failure while creating the
                // exchange record or reading the reply. It logs the last row code seen, which is
                // empty if the loop had not started.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + NORDEMEXResponse.Message + "</b><br>");
                logger.Error("ERROR PRODUCT " + productCode + " Exception :  " + ex.GetException());
                MessageLog.AppendLine("<b style='color: red;'>" + "ERROR PRODUCT " + productCode + " Exception : " + ex.GetException() + "</b><br>");
            }
            finally
            {
                // The loop left the repository fields bound to the last product's context, which
                // its using block has disposed. A fresh context is therefore created and the
                // repositories the JSON rebuild needs are rebound to it.
                NORDEMEXDbContext connection = GetNORDEMEXDbContext();
                productDetailRepository = new ProductDetailRepository(connection);
                groupRepository = new GroupRepository(connection);
                subgroupRepository = new SubGroupRepository(connection);
                typeofgoodsRepository = new TypeofGoodsRepository(connection);
                brandRepository = new BrandRepository(connection);
                urlLookupRepository = new UrlLookupRepository(connection);
                groupFilterTypeRepository = new GroupFilterTypeRepository(connection);
                ecommerceControlRepository = new ECommerceControlRepository(connection);
                customerTypeRepository = new CustomerTypeRepository(connection);
                systemConfigurationRepository = new SystemConfigurationRepository(connection);
                languageDescriptionRepository = new LanguageDescriptionRepository(connection);
                languageRepository = new LanguageRepository(connection);
                groupSortOrderRepository = new GroupSortOrderRepository(connection);
                subGroupSortOrderRepository = new SubGroupSortOrderRepository(connection);
                productLinkRepository = new ProductLinkRepository(connection);
                productBuildOptionRepository = new ProductBuildOptionRepository(connection);
                seoDetailsRepository = new SEODetailsRepository(connection);
                // The JSON is rebuilt only when GetVisibilityGroup returns true. Once the try has
                // been entered, this happens whether the import succeeded or failed.
                bool lastImportDate = GetVisibilityGroup(systemConfigurationRepository);

                //UPDATE JSON
                if (lastImportDate)
                {
                    //Updating New JSON
                    UpdateJsonSave updateJsonSave = new UpdateJsonSave(ECommerceConnectionString);
                    updateJsonSave.DeleteAndUpdateJson(productDetailRepository,
                                                        groupRepository,
                                                        groupSortOrderRepository,
                                                        subgroupRepository,
                                                        subGroupSortOrderRepository,
                                                        typeofgoodsRepository,
                                                        brandRepository,
                                                        urlLookupRepository,
                                                        groupFilterTypeRepository,
                                                        customerTypeRepository,
                                                        languageDescriptionRepository,
                                                        languageRepository,
                                                        productLinkRepository,
                                                        productBuildOptionRepository,
                                                        systemConfigurationRepository,
                                                        seoDetailsRepository);
                }

                // On success, or on a failure when UpdateDateTimeOnFailure is not Current, the
                // configuration keeps the newest ModifiedDate reached. On a failure with Current,
                // it is set to one day before now. In every case DateTimeStamp becomes the run's
                // start time.
                if (!bSuccess)
                {
                    if (serviceConfiguration.UpdateDateTimeOnFailure == UpdateDateTimeOnImportFailure.Current)
                    {
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                        serviceConfiguration.DateTimeStamp = newDateTimeStamp;
                    }
                    else
                    {
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = LatestServiceUpdateDateTimeStamp;
                        serviceConfiguration.DateTimeStamp = newDateTimeStamp;
                    }
                }
                else
                {
                    serviceConfiguration.LatestServiceUpdateDateTimeStamp = LatestServiceUpdateDateTimeStamp;
                    serviceConfiguration.DateTimeStamp = newDateTimeStamp;
                }

                // Update dataexchange to reflect number of products added / updated with a final success/failure status.
                if (dataExchange != null && dataExchangeRepository != null)
                {
                    // On failure with DoNotAdjust, the exchange keeps the advanced stamp, and any
                    // other setting records one day before now. On success it records the advanced
                    // stamp.
                    if (!bSuccess)
                    {
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        if (serviceConfiguration.UpdateDateTimeOnFailure == UpdateDateTimeOnImportFailure.DoNotAdjust)
                        {
                            dataExchange.LastUpdateTimeStamp = LatestServiceUpdateDateTimeStamp;
                        }
                        else
                        {
                            dataExchange.LastUpdateTimeStamp = DateTime.Now.AddDays(-1);
                        }
                    }
                    else
                    {
                        dataExchange.Status = DataExchangeStatusType.Success;
                        dataExchange.LastUpdateTimeStamp = LatestServiceUpdateDateTimeStamp;
                    }

                    CommonUtils vCommonUtils = GetCommonUtils();
                    // The request and reply are serialised to XML for the audit trail. Either one
                    // stays as set earlier when its object was never created.
                    if (getProductsRequest != null)
                    {
                        soapRequest = vCommonUtils.ObjectToXmlString(getProductsRequest);
                    }

                    if (getProductsResponse != null)
                    {
                        soapReply = vCommonUtils.ObjectToXmlString(getProductsResponse);
                    }
                    try
                    {
                        // Deleted is set to 0, so the import records no deletions.
                        dataExchange.Added = numAdded;
                        dataExchange.Updated = numUpdated;
                        dataExchange.Deleted = 0;
                        // Failed counts the rows counted in numFailed, including products whose
                        // save threw an exception.
                        dataExchange.Failed = numFailed + numRecords;
                        string strErrorMsg = MessageLog.ToString();
                        // This call receives the result flag, the configuration, the serialised
                        // request and reply, both timestamps, the exchange record and the
                        // repositories to write through. The log text goes in by ref.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(
                        bSuccess, serviceConfiguration,
                        soapRequest, soapReply, newDateTimeStamp,
                        LatestServiceUpdateDateTimeStamp, dataExchange,
                        ref strErrorMsg, dataExchangeRepository,
                        dataExchangeAuditRepository, serviceConfigurationRepository,
                        dataExchangeMessageRepository,
                        systemConfigurationRepository, true);
                        // If the call changed the log text it was given, the returned text is
                        // appended to MessageLog and also logged as an error.
                        if (MessageLog.ToString() != strErrorMsg)
                        {
                            MessageLog.AppendLine(strErrorMsg);
                            logger.Error(strErrorMsg);
                        }

                    }
                    catch (System.Data.Entity.Core.EntityException e)
                    {
                        logger.Error("Database operation failed : " + e);
                        MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + e + "</b></br>");
                        NORDEMEXResponse.Success = false;
                    }

                    // The response carries the overall result and the full HTML log. MessageLog is
                    // then cleared so the next call on this instance starts empty.
                    NORDEMEXResponse.Success = bSuccess;
                    NORDEMEXResponse.Message = MessageLog.ToString();
                    MessageLog.Clear();
                }

            }

            return NORDEMEXResponse;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Wraps the field mapping. Any messages it gathered are copied into MessageLog and the
        /// error log even when mapping succeeded, for example for a missing packaging group. Its
        /// success flag is returned unchanged.
        /// </summary>
        private bool FillProductDetails(
            CommonClasses.ManagementProductDetail productDetail,
            ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
        {
            bool bSuccess = false;

            bSuccess = FillInBasicProductDetailInformation(productDetail, sageProductDetail, ref msgLog);
            if (!string.IsNullOrEmpty(msgLog))
            {
                MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
                logger.Error(msgLog);
            }

            return bSuccess;
        }
        /// <summary>
        /// Copies one Sage row into productDetail, filling in defaults for missing values and
        /// resolving lookups through the repository fields, which ImportProducts has bound to the
        /// current product's context. It returns false when a required value is missing or cannot
        /// be resolved (product name, generic code, tax code) or an exception occurs. Mapping
        /// continues after such a failure so msgLog gathers every problem, and some problems only
        /// add a message.
        /// </summary>
        private bool FillInBasicProductDetailInformation(
            CommonClasses.ManagementProductDetail productDetail,
            ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
        {
            bool bSuccess = true;
            // msgLog is reset so this row's messages never mix with text the caller passed in.
            msgLog = "";

            try
            {
                // The code is trimmed without a null check, because ImportProducts calls this only
                // for rows with a non-empty code.
                productDetail.ProductDetailCode = sageProductDetail.EcommerceProductCode.Trim();
                if(!string.IsNullOrEmpty(sageProductDetail.ProductName))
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

                // A non-empty TaxRate is compared as a decimal with each VAT code's
                // SystemConfigColumn3, so "20" and "20.00" both match a code holding 20.
                // Conversion uses the current culture. A value that cannot be converted throws
                // during the lookup and is reported as a parsing error. A rate with no matching
                // code is reported as missing, and both cases fail the row.
                if (!string.IsNullOrEmpty(sageProductDetail.TaxRate))
                {
                    try
                    {
                        var taxcode = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => !string.IsNullOrEmpty(s.SystemConfigColumn3.Trim()) && Convert.ToDecimal(s.SystemConfigColumn3.Trim().ToUpper()) == Convert.ToDecimal(sageProductDetail.TaxRate.Trim().ToUpper()));
                        if (taxcode != null)
                            productDetail.ProductDetailTaxCodeLookupId = taxcode.Id;
                        else
                        {
                            msgLog += "Taxcode for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
                            bSuccess = false;
                        }
                    }
                    catch (Exception taxcodeexception)
                    {
                        msgLog += "Error parsing Taxcode for Taxrate: " + sageProductDetail.TaxRate + " for product : " + sageProductDetail.EcommerceProductCode + "</br>";
                        msgLog += taxcodeexception.ToString();
                        bSuccess = false;
                    }

                }
                else
                {
                    // A row without a rate gets the zero-rated code. If that code is missing, the
                    // row fails.
                    var taxcode = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
                    if (taxcode != null)
                        productDetail.ProductDetailTaxCodeLookupId = taxcode.Id;
                    else
                    {
                        msgLog += "Default Taxcode ZERO RATED for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
                        bSuccess = false;
                    }

                }
                // ProductType is always "N". An empty CanBeSold is stored as "N", and BOExists is
                // always "Y".
                productDetail.ProductType = "N";
                if (!string.IsNullOrEmpty(sageProductDetail.CanBeSold))
                    productDetail.ProductDetailAvailableForSaleFlag = sageProductDetail.CanBeSold.Trim();
                else
                    productDetail.ProductDetailAvailableForSaleFlag = "N";
                productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;
                productDetail.ProductDetailActiveFlag = sageProductDetail.ProductActive;
                productDetail.ProductDetailBOExistsFlag = "Y";

                // Every mapped row gets the current time for both stamps and IsOnPromotion set to
                // true, whatever the row contains.
                productDetail.DateTimeStamp = DateTime.Now;
                productDetail.CreationDate = DateTime.Now;
                productDetail.IsOnPromotion = true;
                //Set Produt DVP
                if (!string.IsNullOrEmpty(sageProductDetail.DesignerValuePackCode))
                {
                    // DesignerValuePackCode is resolved to an existing product's id by comparing
                    // trimmed codes without regard to case. An unknown or empty code leaves DvpId
                    // at 0 rather than failing the row.
                    var dbDvpProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.Trim().ToUpper() == sageProductDetail.DesignerValuePackCode.Trim().ToUpper());
                    if (dbDvpProductDetail != null)
                    {
                        productDetail.DvpId = dbDvpProductDetail.Id;
                    }
                    else
                    {
                        productDetail.DvpId = 0;
                    }
                }
                else
                    productDetail.DvpId = 0;

                //get colour
                if (string.IsNullOrEmpty(sageProductDetail.ProductColour))
                {
                    // A named colour is matched trimmed and case-insensitively. An empty or
                    // unknown name falls back to the "N/A" colour, and if that row is also
                    // missing, Colour is left unset without failing the row.
                    var colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.Trim().ToUpper() == "N/A");
                    if (colour != null)
                    {
                        productDetail.Colour = colour;
                    }
                }
                else
                {
                    var colourdb = colourRepository.Query.FirstOrDefault(a => a.ColourName.Trim().ToUpper() == sageProductDetail.ProductColour.Trim().ToUpper());
                    if (colourdb == null)
                    {
                        var colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.Trim().ToUpper() == "N/A");
                        if (colour != null)
                        {
                            productDetail.Colour = colour;
                        }
                    }
                    else
                    {
                        productDetail.Colour = colourdb;
                    }
                }
                if (string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
                {
                    productDetail.TypeOfGoods = "NOTYPE";
                }
                else {
                    productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods;
                }

                if (string.IsNullOrEmpty(sageProductDetail.Size))
                {
                    var size = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.Trim().ToUpper() == "N/A");
                    if (size != null)
                    {
                        productDetail.Size = size;
                    }
                }
                else
                {
                    // Size follows the colour rule: the trimmed code is matched case-insensitively
                    // first, then "N/A" is tried, otherwise Size stays unset.
                    var sizedb = sizeRepository.Query.FirstOrDefault(a => a.SizeCode.Trim().ToUpper() == sageProductDetail.Size.Trim().ToUpper());
                    if (sizedb == null)
                    {
                        var size = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.Trim().ToUpper() == "N/A");
                        if (size != null)
                        {
                            productDetail.Size = size;
                        }
                    }
                    else
                    {
                        productDetail.Size = sizedb;
                    }
                }


                if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
                {

                    // An unrecognised configuration is reported and replaced by "N/A" but does not
                    // fail the row. An empty one goes straight to "N/A".
                    productDetail.Configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.Trim().ToUpper() == sageProductDetail.ProductConfig.Trim().ToUpper());
                    if (productDetail.Configuration == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
                        {
                            msgLog += "Invalid Configuration details for Product : " + sageProductDetail.EcommerceProductCode;
                            logger.Error("Invalid Configuration details for Product : " + sageProductDetail.EcommerceProductCode);
                        }
                        var configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.Trim().ToUpper() == "N/A");
                        if (configuration != null)
                        {
                            productDetail.Configuration = configuration;
                        }
                    }
                }
                else
                {
                    var configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.Trim().ToUpper() == "N/A");
                    if (configuration != null)
                    {
                        productDetail.Configuration = configuration;
                    }
                }

                // Size grouping is never read from the row. Every product gets the "N/A" grouping
                // when it exists.
                var sizeGroupingDefault = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.Trim().ToUpper() == "N/A");
                if (sizeGroupingDefault != null)
                {
                    productDetail.SizeGrouping = sizeGroupingDefault;
                }

                // SaleQty is parsed as a float and cast to int, which truncates: "12.7" becomes
                // 12. A non-numeric SaleQty parses to 0 and, being non-empty, is stored as a case
                // size of 0. Only an empty SaleQty defaults to 1.
                float sales;
                float.TryParse(sageProductDetail.SaleQty, out sales);
                int iCaseSize = (int)sales;
                decimal weight;
                decimal volume;
                decimal height;
                decimal weidth;
                decimal length;
                // Measurements follow the same pattern: a non-empty value that fails to parse
                // becomes 0, while an empty value defaults to 1.
                decimal.TryParse(sageProductDetail.Weight, out weight);
                decimal.TryParse(sageProductDetail.Volume, out volume);
                decimal.TryParse(sageProductDetail.Height, out height);
                decimal.TryParse(sageProductDetail.Width, out weidth);
                decimal.TryParse(sageProductDetail.Length, out length);

                // The first ECommerceControl row supplies the default units. If that table is
                // empty and any unit is missing from the row, reading a unit from system throws
                // and the generic catch fails the row.
                var system = ecommerceControlRepository.Query.FirstOrDefault();

                if (!string.IsNullOrEmpty(sageProductDetail.SaleUnit))
                {
                    productDetail.SaleUnit = sageProductDetail.SaleUnit;
                }
                else
                {
                    productDetail.SaleUnit = "EA";
                }
                if (!string.IsNullOrEmpty(sageProductDetail.SaleQty))
                {
                    productDetail.CaseSize = iCaseSize;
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
                    productDetail.WeightUnit = system.WeightUnit;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Weight))
                {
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
                    productDetail.VolumeUnit = system.VolumeUnit;
                }

                if (!string.IsNullOrEmpty(sageProductDetail.Volume))
                {
                    productDetail.Volume = volume;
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
                    // Height, width and length without their own unit all take VolumeUnit from the
                    // control row. Only weight uses WeightUnit.
                    productDetail.HeightUnit = system.VolumeUnit;
                }

                if (!string.IsNullOrEmpty(sageProductDetail.Height))
                {
                    productDetail.Height = height;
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
                    productDetail.WidthUnit = system.VolumeUnit;
                }

                if (!string.IsNullOrEmpty(sageProductDetail.Width))
                {
                    productDetail.Width = weidth;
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
                    productDetail.LengthUnit = system.VolumeUnit;
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Length))
                {
                    productDetail.Length = length;
                }
                else
                {
                    productDetail.Length = 1;
                }
                //fill product brand name
                if (!string.IsNullOrEmpty(sageProductDetail.Brand))
                {
                    // A missing brand becomes "NOBRAND", the same name the constructor resolves as
                    // the default brand.
                    productDetail.BrandName = sageProductDetail.Brand.Trim();
                }
                else
                {
                    productDetail.BrandName = "NOBRAND";
                }
                //filling of product group and subgroup.
                if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductGroup))
                    productDetail.ProductGroup = sageProductDetail.EcommerceProductGroup.Trim();
                else
                {
                    productDetail.ProductGroup = "NOGROUP";
                }
                // A missing subgroup is stored as "N/A".
                if (!string.IsNullOrEmpty(sageProductDetail.SubGroup))
                    productDetail.SubGroup = sageProductDetail.SubGroup.Trim();
                else
                {
                    productDetail.SubGroup = "N/A";
                }
                // RRPrice stays a string, taken from Price or set to "0". Base and cost prices are
                // always "0".
                if (!string.IsNullOrEmpty(sageProductDetail.Price))
                    productDetail.RRPrice = sageProductDetail.Price.Trim();
                else
                {
                    productDetail.RRPrice = "0";
                }
                productDetail.BasePrice = "0";
                productDetail.CostPrice = "0";

                // TypeOfGoods and RRPrice are assigned again here, this time trimmed, so these
                // later values are the ones the save sees.
                if (!string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
                    productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods.Trim();
                else
                {
                    productDetail.TypeOfGoods = "NOTYPE";
                }
                if (!string.IsNullOrEmpty(sageProductDetail.Price))
                    productDetail.RRPrice = sageProductDetail.Price.Trim();
                else
                {
                    productDetail.RRPrice = "0";
                }
                productDetail.BasePrice = "0";
                productDetail.CostPrice = "0";
                if (!string.IsNullOrEmpty(sageProductDetail.WebDescription))
                    productDetail.WebDescription = sageProductDetail.WebDescription.Trim();
                // ProductName is required, and its absence fails the row. Mapping still continues
                // so that later problems are reported too.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductName))
                    productDetail.ProductName = sageProductDetail.ProductName.Trim();
                else
                {
                    bSuccess = false;
                    msgLog += "ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
                    logger.Error("ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
                }
                //Generic Product
                if (sageProductDetail.GenericProduct == null)
                {
                    // Only a null GenericProduct fails the row. An empty string passes and becomes
                    // the generic code.
                    bSuccess = false;
                    msgLog += "Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
                    logger.Error("Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
                }
                else
                {
                    // A new, unsaved ProductGeneric object is built from the row's generic code,
                    // description and name, none of them trimmed.
                    var ProductGeneric = new Domain.Entities.ProductGeneric
                    {
                        DateTimeStamp = DateTime.Now,
                        ProductGenericCode = sageProductDetail.GenericProduct,
                        ProductGenericDescription = sageProductDetail.GenericDescription,
                        ProductGenericName = sageProductDetail.GenericName
                    };
                    productDetail.ProductGeneric = ProductGeneric;
                }

                // The meta fields, GTIN, text fields and extra group and type columns are copied
                // as received: untrimmed and possibly null, though some were already shortened by
                // the caller. TextField5 is stored as Style.
                productDetail.MetaKey = sageProductDetail.MetaKeywords;
                productDetail.MetaTitle = sageProductDetail.MetaTitle;
                productDetail.MetaDescription = sageProductDetail.MetaDescription;
                productDetail.GtinNumber = sageProductDetail.GtinNumber;
                productDetail.TextField1 = sageProductDetail.TextField1;
                productDetail.TextField2 = sageProductDetail.TextField2;
                productDetail.TextField3 = sageProductDetail.TextField3;
                productDetail.TextField4 = sageProductDetail.TextField4;
                productDetail.Style = sageProductDetail.TextField5;
                productDetail.ProductGroup1 = sageProductDetail.EcomAdGroup1;
                productDetail.ProductGroup2 = sageProductDetail.EcomAdGroup2;
                productDetail.ProductGroup3 = sageProductDetail.EcomAdGroup3;
                productDetail.TypeOfGoods1 = sageProductDetail.EcomAType1;
                productDetail.TypeOfGoods2 = sageProductDetail.EcomAType2;
                productDetail.TypeOfGoods3 = sageProductDetail.EcomAType3;
                productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;


                // Up to twelve filter type/value pairs are collected in numbered order, and a pair
                // with either side empty is skipped. For example, FilterType3 with an empty
                // Filter3Value is simply left out.
                var filterItemList = new List<FilterItems>();
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType1) && !string.IsNullOrEmpty(sageProductDetail.Filter1Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType1.Trim(),
                        Value = sageProductDetail.Filter1Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType2) && !string.IsNullOrEmpty(sageProductDetail.Filter2Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType2.Trim(),
                        Value = sageProductDetail.Filter2Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType3) && !string.IsNullOrEmpty(sageProductDetail.Filter3Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType3.Trim(),
                        Value = sageProductDetail.Filter3Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType4) && !string.IsNullOrEmpty(sageProductDetail.Filter4Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType4.Trim(),
                        Value = sageProductDetail.Filter4Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType5) && !string.IsNullOrEmpty(sageProductDetail.Filter5Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType5.Trim(),
                        Value = sageProductDetail.Filter5Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType6) && !string.IsNullOrEmpty(sageProductDetail.Filter6Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType6.Trim(),
                        Value = sageProductDetail.Filter6Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType7) && !string.IsNullOrEmpty(sageProductDetail.Filter7Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType7.Trim(),
                        Value = sageProductDetail.Filter7Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType8) && !string.IsNullOrEmpty(sageProductDetail.Filter8Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType8.Trim(),
                        Value = sageProductDetail.Filter8Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType9) && !string.IsNullOrEmpty(sageProductDetail.Filter9Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType9.Trim(),
                        Value = sageProductDetail.Filter9Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType10) && !string.IsNullOrEmpty(sageProductDetail.Filter10Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType10.Trim(),
                        Value = sageProductDetail.Filter10Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType11) && !string.IsNullOrEmpty(sageProductDetail.Filter11Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType11.Trim(),
                        Value = sageProductDetail.Filter11Value.Trim()
                    });
                }
                if (!string.IsNullOrEmpty(sageProductDetail.FilterType12) && !string.IsNullOrEmpty(sageProductDetail.Filter12Value))
                {
                    filterItemList.Add(new FilterItems
                    {
                        Type = sageProductDetail.FilterType12.Trim(),
                        Value = sageProductDetail.Filter12Value.Trim()
                    });
                }
                productDetail.FilterItems = filterItemList;

                // Visibility fields are set only when present, so an empty one leaves the
                // productDetail default untouched.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility1))
                    productDetail.ProductVisibility1 = sageProductDetail.ProductVisibility1.Trim();

                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility2))
                    productDetail.ProductVisibility2 = sageProductDetail.ProductVisibility2.Trim();

                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility3))
                    productDetail.ProductVisibility3 = sageProductDetail.ProductVisibility3.Trim();

                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility4))
                    productDetail.ProductVisibility4 = sageProductDetail.ProductVisibility4.Trim();

                if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility5))
                    productDetail.ProductVisibility5 = sageProductDetail.ProductVisibility5.Trim();

                // Packaging is always the group described as "no packaging", compared trimmed and
                // in any case. If it is missing, PackagingId becomes 0 and a message is added, but
                // the row does not fail.
                var packagingGroup = packagingGroupRepository.Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == "no packaging");
                if (packagingGroup != null)
                {
                    productDetail.PackagingId = packagingGroup.Id;
                }
                else
                {
                    msgLog += "No PackagingId found for Product : " + sageProductDetail.EcommerceProductCode;
                    productDetail.PackagingId = 0;
                }


            }
            catch (System.Data.Entity.Core.EntityException e)
            {
                // Database-layer failures and all other exceptions are both caught, so one bad row
                // cannot stop the import. The Debug 1 and Debug 2 prefixes tell them apart in the
                // log.
                bSuccess = false;
                msgLog += "Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + e;
                logger.Error("Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + e);
            }
            catch (Exception e)
            {
                bSuccess = false;
                msgLog += "Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + e;
                logger.Error("Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + e);
            }
            // The result is true only if no required check failed and nothing threw.
            return bSuccess;
        }


        #endregion
    }
}
