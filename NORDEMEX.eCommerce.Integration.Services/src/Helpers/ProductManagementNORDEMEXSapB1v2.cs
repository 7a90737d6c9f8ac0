/*
 * Imports product rows from a SOAP back-office service into the shop database, giving each product
 * its own database transaction. ImportProductsV2 checks the service configuration, the schedule
 * and any Bussy data exchange row before it fetches rows changed since a timestamp, or reads a
 * supplied response document instead. For each row, FillInBasicProductDetailInformation maps the
 * row onto a ManagementProductDetail and ProductSave then writes it. The repository properties are
 * shared state, and the import rebinds them to each row's context before mapping. After the loop
 * come four follow-on imports, a slug and web-data refresh, a JSON rebuild, a summary and the
 * exchange record.
 */
using AutoMapper;
using Newtonsoft.Json;
using NORDEMEX.Common.Domain;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Management;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    using Common = NORDEMEX.Common;
    /// <summary>
    /// Holds one import run's state: the repository properties, the defaults resolved at
    /// construction, the last fetched rows and a per-row existence flag. ImportProductsV2 reassigns
    /// the repository properties and the flag while it runs, so two overlapping runs on one
    /// instance would share them.
    /// </summary>
    internal class ProductManagementNORDEMEXSapB1v2 : ManagementBase
    {
        /// <summary>
        /// Repositories the import and the mapping work through. The constructor binds some of them
        /// to one context. The product loop rebinds most of them to each row's own context, and the
        /// finally block rebinds a set again. The service configuration, data exchange, audit,
        /// message and currency repositories are never rebound, so they stay on the constructor's
        /// context for the life of the instance.
        /// </summary>
        private IProductDetailRepository productDetailRepository { get; set; }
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
        private ISizeGroupingRepository sizeGroupingRepository { get; set; }
        private IProductAssociationRepository productAssociationRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private IPackagingGroupRepository packagingGroupRepository { get; set; }
        private IUserRepository userRepository { get; set; }
        private ILanguageDescriptionRepository languageDescriptionRepository { get; set; }
        private ILanguageRepository languageRepository { get; set; }
        private IProductBuildOptionRepository productBuildOptionRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Set to the rows of the most recent non-null response before any row is processed.
        /// Nothing clears it at the start of a run, so after a failed fetch it still holds the rows
        /// of the previous successful run.
        /// </summary>
        public GetProductsResponseTypeRow[] m_productResponseType { get; set; }
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Ids of fallback lookup rows, filled by the constructor and passed unchanged to every
        /// SaveProductDetails call. A lookup that finds nothing leaves its property at its initial
        /// value.
        /// </summary>
        private DefaultProductData defaultProductData = new DefaultProductData();
        /// <summary>
        /// Reset to false for each row in the loop, then set by the mapping according to whether a
        /// product with the same code already exists. It decides whether the stock and promotion
        /// flags are seeded for that row.
        /// </summary>
        private bool bProductAlreadyExistsInECom = false;

        /// <summary>
        /// Binds the repositories the defaults need to a single context from the base class, then
        /// resolves the default ids. The later rebinding replaces most of these properties, but
        /// this context remains behind the repositories that are never rebound, including the one
        /// used for the busy-run guard and the final exchange update.
        /// </summary>
        public ProductManagementNORDEMEXSapB1v2(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dataContext = GetNORDEMEXDbContext() as NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext;
            serviceConfigurationRepository = new ServiceConfigurationRepository(dataContext);
            dataExchangeRepository = new DataExchangeRepository(dataContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dataContext);
            productDetailRepository = new ProductDetailRepository(dataContext);
            brandRepository = new BrandRepository(dataContext);
            groupRepository = new GroupRepository(dataContext);
            subgroupRepository = new SubGroupRepository(dataContext);
            mediaLibrarysRepository = new MediaLibrarysRepository(dataContext);
            productMediaRepository = new ProductMediaRepository(dataContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dataContext);
            colourRepository = new ColourRepository(dataContext);
            sizeRepository = new SizeRepository(dataContext);
            sizeGroupingRepository = new SizeGroupingRepository(dataContext);
            configurationOptionRepository = new ConfigurationOptionRepository(dataContext);
            ecommerceControlRepository = new ECommerceControlRepository(dataContext);
            companyDetailRepository = new CompanyDetailRepository(dataContext);
            currencyRepository = new CurrencyRepository(dataContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
            bProductAlreadyExistsInECom = false;

            // Each default is the first row whose text equals N/A after upper-casing, so "n/a"
            // also matches. When duplicates exist, FirstOrDefault takes whichever row the query
            // returns first. When no row matches, the id is left unset.
            var colourDefault = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
            if (colourDefault != null) defaultProductData.ColourId = colourDefault.Id;
            var sizeDefault = sizeRepository.Query.FirstOrDefault(c => c.SizeCode.ToUpper() == "N/A");
            if (sizeDefault != null) defaultProductData.SizeId = sizeDefault.Id;
            var sizeGroupingDefault = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
            if (sizeGroupingDefault != null) defaultProductData.SizeGroupingId = sizeGroupingDefault.Id;
            var configDefault = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
            if (configDefault != null) defaultProductData.ConfigurationId = configDefault.Id;
            // Unlike the other lookups, this one skips null names and trims before comparing.
            // NOBRAND is also the brand name the mapping assigns to a row that has no brand, so
            // both paths point at the same brand row.
            var brandDefault = brandRepository.Query.Where(x => x.BrandName != null && (x.BrandName.Trim().ToUpper() == "NOBRAND")).FirstOrDefault();
            if (brandDefault != null) defaultProductData.BrandId = brandDefault.Id;
            // Chooses the VAT code whose second system-configuration column reads ZERO RATED. The
            // mapping applies the same rule when a row has no tax rate.
            var vat = GetVatCodes(systemConfigurationRepository).Where(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED").FirstOrDefault();
            if (vat != null) defaultProductData.ProductDetailTaxCodeLookupId = vat.Id;
            // The unit of measure defaults are the first group and unit, as the UOM migration gives
            // existing products; the UOM import replaces them per product.
            var uomGroupDefault = new UnitOfMeasurementGroupRepository(dataContext).Query.FirstOrDefault();
            if (uomGroupDefault != null) defaultProductData.UnitOfMeasurementGroupId = uomGroupDefault.Id;
            var uomDefault = new UnitOfMeasurementRepository(dataContext).Query.FirstOrDefault();
            if (uomDefault != null) defaultProductData.UnitOfMeasurementId = uomDefault.Id;



        }


        /// <summary>
        /// Runs one import pass. When fromDate has a value, it replaces the stored last-update time
        /// as the start of the change window. When xmlRequest is given, it is deserialized as a
        /// stored response and no service call is made. The returned Response has Success true when
        /// the run is skipped, because it is disabled, not yet due or already running. After a real
        /// run, Success reflects the aggregated success flag and Message holds the HTML log.
        /// </summary>
        public Response ImportProductsV2(DateTime? fromDate, XDocument xmlRequest = null)
        {


            Response response = new Response();
            response.Success = false;
            DataExchange dataExchangeRow = null;
            string dataInXml = string.Empty;
            string dataInObjectStr = string.Empty;
            GetProductsType getProductRequest = null;
            GetProductsResponseType getProductsResponse = null;

            // These timestamps start at a fixed floor value. LatestServiceUpdateDateTimeStamp is
            // replaced by the configuration's stored value inside the try block.
            // serviceConfigStartTimeStamp records the run start. Both values are handed to the
            // final exchange update.
            DateTime LatestServiceUpdateDateTimeStamp = new DateTime(1900, 01, 01);
            DateTime lastUpdatedTimeStamp = new DateTime(1900, 01, 01);
            DateTime serviceConfigStartTimeStamp = new DateTime(1900, 01, 01);
            serviceConfigStartTimeStamp = DateTime.Now;
            bool success = false;
            string ProductCode = "";
            string ProductIds = string.Empty;
            // Outcome counters written onto the data exchange row in the finally block. A row
            // rejected for a blank code counts as a failed add. A row whose mapping fails counts
            // as a failed update, even when the product is new. Otherwise the save result decides
            // which counter changes.
            int iSuccessAdded = 0;
            int iSuccessUpdated = 0;
            int iFailedAdded = 0;
            int iFailedUpdated = 0;

            // Clears the shared MessageLog buffer so the Response.Message built at the end holds
            // only this run's HTML.
            MessageLog.Clear();

            // The import runs only when an enabled configuration row exists with this service name
            // and this service type, compared trimmed and upper-cased. Without one, the method
            // returns success before any data exchange row is written, so nothing records the
            // skip.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "SAPB1" && sc.ServiceName == "ImportProductsV2");

            if (serviceConfiguration == null)
            {
                response.Success = true; //not really failed, just not required
                logger.Info("ImportProductsV2 Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProductsV2 Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // GetJobRunTime decides from the configuration whether the schedule is due. When it is
            // not, the method returns success and writes nothing.
            var bRunService = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!bRunService)
            {
                response.Success = true; //not really failed, just not required
                logger.Info("NotRun - ImportProductsV2 Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportProductsV2 Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A Bussy row for this configuration marks a run in progress. If its stamp plus one
            // day is already past, it is deleted and this run proceeds; otherwise this call
            // returns. For example, a row stamped 25 hours ago is removed, while one stamped 3
            // hours ago blocks the run.
            var dataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Bussy);
            if (dataExchange != null)
            {
                if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchange);
                }
                else
                {
                    response.Success = true; //not really failed, just not required
                    logger.Info("NotRun - ImportProductsV2 still running.");
                    MessageLog.AppendLine("NotRun - ImportProductsV2 still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils commonFuncs = GetCommonUtils();
                LatestServiceUpdateDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The Bussy row is saved at once so that other runs see it through the guard
                // above. The finally block fills in this same row with the counts and passes it to
                // UpdateSystemConfigurationAndDataExchange.
                dataExchangeRow = new DataExchange();
                dataExchangeRow.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRow.Status = DataExchangeStatusType.Bussy;
                dataExchangeRow.FailedAttempts = 0;
                dataExchangeRow.DateTimeStamp = DateTime.Now;
                dataExchangeRepository.Add(dataExchangeRow);
                dataExchangeRepository.SaveChanges();

                var sapIntegration = GetSapServiceIntegration();

                NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient odsejws = null;
                // When no client is returned, the run logs a failure and skips the fetch and the
                // loop. The finally block still records the exchange.
                odsejws = sapIntegration.GetNORDEMEXServiceReference();
                if (odsejws != null)
                {
                    {
                        try
                        {
                            lastUpdatedTimeStamp = new DateTime(1900, 01, 01);
                            // Without fromDate, the change window starts at the stored last-update
                            // time for this service name and type. That same value later feeds the
                            // four follow-on imports.
                            if (!fromDate.HasValue)
                            {
                                lastUpdatedTimeStamp = commonFuncs.GetLastUpdateDateServiceConfiguration("ImportProductsV2", "SAPB1");
                            }
                            else
                            {
                                lastUpdatedTimeStamp = fromDate.Value;
                            }
                            // The request carries the window start as year-month-day and 24-hour
                            // time with milliseconds, along with the company code read from system
                            // configuration. The request is built even when xmlRequest is
                            // supplied, so the finally block can still serialize it into the
                            // exchange record.
                            getProductRequest = new GetProductsType { UpdateDate = lastUpdatedTimeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff"), Company = GetCompanyCode(systemConfigurationRepository) };

                            // The supplied document is read as a full GetProductsResponseType
                            // through XmlSerializer. This lets a stored reply be replayed through
                            // the same loop without calling the service.
                            if (xmlRequest != null)
                            {
                                getProductsResponse = new GetProductsResponseType();
                                XmlSerializer serializer = new XmlSerializer(typeof(GetProductsResponseType));
                                using (System.IO.StringReader reader = new System.IO.StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    getProductsResponse = (GetProductsResponseType)serializer.Deserialize(reader);
                                }
                            }
                            else getProductsResponse = odsejws.ODSUKGetProducts(getProductRequest);

                        }
                        catch (FaultException fEx)
                        {
                            // A SOAP fault leaves getProductsResponse null, so the null-reply
                            // branch below also runs. Because the response stays null, the finally
                            // block does not overwrite dataInXml, and the fault text set here is
                            // stored as the exchange data. The Failed status set on the row is
                            // handed on to the final update.
                            success = false;
                            dataInXml = "";
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fEx.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fEx.Reason?.ToString() + "</b></br>");
                            logger.Error("SOAP Message Error : " + fEx.Message);
                            logger.Error("SOAP Message Reason : " + fEx.Reason?.ToString());
                            dataInXml = "SOAP Error Message : " + fEx.Message + " , SOAP Error Reason : " + fEx.Reason?.ToString();
                            dataExchangeRow.Status = DataExchangeStatusType.Failed;
                        }
                        catch (Exception ex)
                        {
                            // Any other fetch error is only logged. The row status is left as it
                            // is, and when no response was obtained, the null-reply branch below
                            // handles the run.
                            success = false;
                            logger.Error("Failed GetProducts request : " + ex?.ToString());
                            MessageLog.AppendLine("<b style='color: red;'>" + ex?.ToString() + "</b><br>");
                        }
                        if (getProductsResponse != null)
                        {
                            // response.Success is overwritten in the finally block, so the value
                            // that counts is success. It starts true here, and each processed row
                            // can only keep it true or turn it false.
                            response.Success = true;
                            m_productResponseType = getProductsResponse.GetProductsResult;
                            success = true;
                            int iCounter = 0;
                            // iCounter counts only rows that carry both codes, and the loop breaks
                            // before processing the row that makes it equal TestModeMaxRows. With
                            // a maximum of 3, two rows are processed and the third stops the loop.
                            bool isInTestMode = SetTestMode(systemConfigurationRepository).IsInTestMode;
                            int testModeMaxRows = SetTestMode(systemConfigurationRepository).TestModeMaxRows;
                            // These settings are read once per run on the constructor's context
                            // and reused for every row. libCurrencies is loaded into memory for
                            // the same reason.
                            var eCommerceControl = GetECommerceControl(ecommerceControlRepository);
                            var companyDetail = GetCompanyDetail(companyDetailRepository);
                            var systemConfigs = ProductBOSysConfigs(systemConfigurationRepository);
                            var erpcredentials = GetERPCredentials();

                            var libCurrencies = currencyRepository.Query.ToList();
                            bool isTechnicalSearch = IsTechnicalSearch(systemConfigurationRepository);

                            // A single ProductSave instance handles every row in the run. The
                            // repositories it needs are passed in on each call, bound to that
                            // row's context.
                            ProductSave productSave = new ProductSave(ECommerceConnectionString, false);

                            foreach (GetProductsResponseTypeRow getProductsResponseType in getProductsResponse.GetProductsResult)
                            {
                                // ProductCode is kept outside the loop so the outer catch can name
                                // the product being handled when an unexpected exception ends the
                                // run.
                                ProductCode = getProductsResponseType.U_EcomProductCode;
                                bool successProductDetail = false;
                                bProductAlreadyExistsInECom = false;
                                string msgLog = "";

                                // A row needs both an e-commerce product code and an item group to
                                // be processed. Any other row is counted as a failed add and turns
                                // success false without touching the database.
                                if (!string.IsNullOrEmpty(getProductsResponseType.U_EcomProductCode) && !string.IsNullOrEmpty(getProductsResponseType.U_EcomItemGrp))
                                {
                                    iCounter++;
                                    if (isInTestMode)
                                    {
                                        if (iCounter == testModeMaxRows)
                                        {
                                            break;
                                        }
                                    }
                                    bool isSaveSuccessfull = false;

                                    if (!string.IsNullOrEmpty(getProductsResponseType.U_EcomProductCode))
                                    {

                                        ManagementProductDetail managementProductDetail = new ManagementProductDetail();
                                        // Each product gets a fresh context and its own
                                        // transaction, so a failure undoes only that product. The
                                        // undo also covers any colour, size, configuration, size
                                        // grouping or packaging rows the mapping created on the
                                        // same context. Leaving the using block without a commit
                                        // disposes the transaction and rolls it back.
                                        using (var dataContext = GetNORDEMEXDbContext() as NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext)
                                        {
                                            using (var transaction = dataContext.Database.BeginTransaction())
                                            {

                                                // The repository properties are rebound to this
                                                // row's context before the mapping runs, because
                                                // FillInBasicProductDetailInformation reads the
                                                // properties, not parameters.
                                                // packagingGroupRepository and
                                                // productBackOfficeRepository are first assigned
                                                // here, so the mapping cannot run before this point.
                                                // After the using block ends, these properties still
                                                // point at the disposed context until the finally
                                                // block rebinds them.
                                                systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
                                                productDetailRepository = new ProductDetailRepository(dataContext);
                                                brandRepository = new BrandRepository(dataContext);
                                                groupRepository = new GroupRepository(dataContext);
                                                subgroupRepository = new SubGroupRepository(dataContext);
                                                productBackOfficeRepository = new ProductBackOfficeLinkRepository(dataContext);
                                                typeofgoodsRepository = new TypeofGoodsRepository(dataContext);
                                                colourRepository = new ColourRepository(dataContext);
                                                sizeRepository = new SizeRepository(dataContext);
                                                configurationOptionRepository = new ConfigurationOptionRepository(dataContext);
                                                ecommerceControlRepository = new ECommerceControlRepository(dataContext);
                                                filterItemRepository = new FilterItemRepository(dataContext);
                                                filterTypeRepository = new FilterTypeRepository(dataContext);
                                                productGenericRepository = new ProductGenericRepository(dataContext);
                                                urlLookupRepository = new UrlLookupRepository(dataContext);
                                                productLinkRepository = new ProductLinkRepository(dataContext);
                                                companyDetailRepository = new CompanyDetailRepository(dataContext);
                                                productFilterItemRepository = new ProductFilterItemRepository(dataContext);
                                                productVisibiltyRepository = new ProductVisibilityRepository(dataContext);
                                                customerTypeRepository = new CustomerTypeRepository(dataContext);
                                                productMediaRepository = new ProductMediaRepository(dataContext);
                                                mediaLibrarysRepository = new MediaLibrarysRepository(dataContext);
                                                groupFilterTypeRepository = new GroupFilterTypeRepository(dataContext);
                                                productPriceRepository = new ProductPriceRepository(dataContext);
                                                seoDetailsRepository = new SEODetailsRepository(dataContext);
                                                sizeGroupingRepository = new SizeGroupingRepository(dataContext);
                                                productAssociationRepository = new ProductAssociationRepository(dataContext);
                                                packagingGroupRepository = new PackagingGroupRepository(dataContext);

                                                // Mapping comes before saving. When mapping
                                                // succeeds, its warnings have already been appended
                                                // to MessageLog by FillProductDetails, so msgLog is
                                                // cleared before the save fills it again.
                                                successProductDetail = FillProductDetails(managementProductDetail, getProductsResponseType, ref msgLog);
                                                if (successProductDetail)
                                                {
                                                    msgLog = "";

                                                    // The save receives this row's repositories together
                                                    // with the per-run data read before the loop. Its
                                                    // media folder is the system physical path joined
                                                    // with All_Media and then Product_Media. Errors come
                                                    // back through msgLog, and the outcome comes back in
                                                    // the SaveResult flags.
                                                    SaveResult saveResult = productSave.SaveProductDetails(managementProductDetail, productDetailRepository, productBackOfficeRepository, subgroupRepository, brandRepository,
                                                        typeofgoodsRepository, productLinkRepository, groupRepository, groupFilterTypeRepository, filterTypeRepository,
                                                        companyDetailRepository, productMediaRepository, mediaLibrarysRepository, productFilterItemRepository, filterItemRepository, productVisibiltyRepository,
                                                        productGenericRepository, productPriceRepository, customerTypeRepository, seoDetailsRepository, productAssociationRepository, colourRepository,
                                                        sizeGroupingRepository, sizeRepository, configurationOptionRepository, libCurrencies, systemConfigurationRepository,
                                                        defaultProductData, eCommerceControl, companyDetail, systemConfigs, erpcredentials, System.IO.Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "All_Media", "Product_Media"), ref msgLog, false, isTechnicalSearch);
                                                    if (!string.IsNullOrEmpty(msgLog))
                                                    {
                                                        MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b>");
                                                        logger.Error(msgLog);
                                                        msgLog = "";
                                                    }
                                                    // bContinue decides whether to commit, and
                                                    // bAddedValue or bUpdatedValue decides which counter
                                                    // changes. When the save reports neither added nor
                                                    // updated, nothing is committed or counted, and the
                                                    // transaction is rolled back on dispose.
                                                    // isSaveSuccessfull still feeds the success flag.
                                                    isSaveSuccessfull = saveResult.bContinue;
                                                    if (saveResult.bAddedValue)
                                                    {
                                                        bProductAlreadyExistsInECom = false;
                                                        if (isSaveSuccessfull)
                                                        {
                                                            transaction.Commit();
                                                            // ProductIds collects committed ids as a
                                                            // comma-terminated list. For example, saving ids 12
                                                            // and 40 gives "12,40,". The list later drives the
                                                            // slug and web-data refresh.
                                                            ProductIds = ProductIds + saveResult.ProductId.ToString() + ",";
                                                            iSuccessAdded++;
                                                        }
                                                        else
                                                        {
                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
                                                            MessageLog.AppendLine("<b style='color: red;'>Failed to add new product for:" + getProductsResponseType.U_EcomProductCode + "</b><br>");
                                                            logger.Error("Failed to add new product for : " + msgLog);
                                                            logger.Error("Failed to add new product for : " + getProductsResponseType.U_EcomProductCode);
                                                            iFailedAdded++;
                                                        }
                                                    }

                                                    else if (saveResult.bUpdatedValue)
                                                    {
                                                        if (isSaveSuccessfull)
                                                        {
                                                            transaction.Commit();
                                                            ProductIds = ProductIds + saveResult.ProductId.ToString() + ",";
                                                            iSuccessUpdated++;
                                                        }

                                                        else
                                                        {
                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
                                                            MessageLog.AppendLine("<b style='color: red;'>Failed to update product :" + getProductsResponseType.U_EcomProductCode + "</b><br>");
                                                            logger.Error("Failed to update product : " + getProductsResponseType.U_EcomProductCode);
                                                            iFailedUpdated++;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A mapping failure skips the save, so the
                                                    // transaction is never committed and its created
                                                    // lookup rows are rolled back when the using block
                                                    // disposes it.
                                                    iFailedUpdated++;
                                                    logger.Error("Failed to update product :" + getProductsResponseType.U_EcomProductCode);
                                                    MessageLog.AppendLine("<b style='color: red;'>Failed to update product :" + getProductsResponseType.U_EcomProductCode + "</b><br>");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        iFailedUpdated++;
                                        logger.Error("Failed to update product EcommerceProductCode can not empty: " + getProductsResponseType?.U_EcomProductCode);
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to update product  EcommerceProductCode can not empty: " + getProductsResponseType?.U_EcomProductCode + "</b><br>");
                                    }
                                    // A processed row with a later modified date moves the stored
                                    // timestamp on, so the value handed on is the greatest.
                                    DateTime modifiedDate;
                                    // DateTime.TryParse reads the value with the current culture.
                                    // An empty or unparsable date leaves the timestamp as it was.
                                    // This step runs for failed rows as well as saved ones.
                                    if (!string.IsNullOrEmpty(getProductsResponseType.U_ModifiedDate) && DateTime.TryParse(getProductsResponseType.U_ModifiedDate, out modifiedDate) && modifiedDate > LatestServiceUpdateDateTimeStamp)
                                    {
                                        LatestServiceUpdateDateTimeStamp = modifiedDate;
                                    }
                                    // One failed or uncommitted row keeps success false for the
                                    // rest of the run, whatever the later rows do.
                                    success = success && isSaveSuccessfull;
                                }
                                else
                                {
                                    iFailedAdded++;
                                    logger.Error("Failed to add/update the Product with empty/blank Product Code");
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update the Product with empty/blank Product Code</b><br>");
                                    success = false;
                                }
                            }

                            //CALL IMPORT BUILDS

                            var sapInt = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);

                            // The four follow-on imports run in a fixed order, builds, attributes,
                            // units of measure and customer part numbers. Each uses the same
                            // window start as the product fetch, and they run after the loop so
                            // the products are already saved. Their results only add lines to the
                            // log and never change success.
                            MessageLog.AppendLine("<b style='color: green;'>Started ImportProductBuilds from Date : " + lastUpdatedTimeStamp.ToString() + ".</b></br>");
                            var resultImportProductBuilder = sapInt.ImportProductBuilds(lastUpdatedTimeStamp, null);
                            if (resultImportProductBuilder != null)
                            {
                                if (resultImportProductBuilder.SapResult != null) MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportProductBuilds with " + resultImportProductBuilder.SapResult.Count().ToString() + " rows.</b></br>");
                                else MessageLog.AppendLine("<b style='color: green;'>ImportProductBuilds Response : " + resultImportProductBuilder.Message + ".</b></br>");
                            }

                            MessageLog.AppendLine("<b style='color: green;'>Started ImportProductAttributes from Date : " + lastUpdatedTimeStamp.ToString() + ".</b></br>");
                            var resultImportProductAttributes = sapInt.ImportProductAttributes(lastUpdatedTimeStamp, null);
                            if (resultImportProductAttributes != null)
                            {
                                if (resultImportProductAttributes.SapResult != null) MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportProductAttributes with " + resultImportProductAttributes.SapResult.Count().ToString() + " rows.</b></br>");
                                else MessageLog.AppendLine("<b style='color: green;'>ImportProductAttributes Response : " + resultImportProductAttributes.Message + ".</b></br>");
                            }

                            MessageLog.AppendLine("<b style='color: green;'>Started ImportProductUOM from Date : " + lastUpdatedTimeStamp.ToString() + ".</b></br>");
                            var resultImportProductUOM = sapInt.ImportProductUOM(lastUpdatedTimeStamp, null);
                            if (resultImportProductUOM != null)
                            {
                                if (resultImportProductUOM.SapResult != null) MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportProductUOM with " + resultImportProductUOM.SapResult.Count().ToString() + " rows.</b></br>");
                                else MessageLog.AppendLine("<b style='color: green;'>ImportProductUOM Response : " + resultImportProductUOM.Message + ".</b></br>");
                            }

                            MessageLog.AppendLine("<b style='color: green;'>Started ImportProductCustPartNo from Date : " + lastUpdatedTimeStamp.ToString() + ".</b></br>");
                            var resultImportProductCustPartNo = sapInt.ImportProductCustPartNo(lastUpdatedTimeStamp, null);
                            if (resultImportProductCustPartNo != null)
                            {
                                if (resultImportProductCustPartNo.SapResult != null) MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportProductCustPartNo with " + resultImportProductCustPartNo.SapResult.Count().ToString() + " rows.</b></br>");
                                else MessageLog.AppendLine("<b style='color: green;'>ImportProductCustPartNo Response : " + resultImportProductCustPartNo.Message + ".</b></br>");
                            }


                            // The refresh runs only when at least one product was committed, and
                            // it works on the collected id list.
                            if ((iSuccessAdded > 0 || iSuccessUpdated > 0) && !string.IsNullOrEmpty(ProductIds))

                            {

                                var dataContext = GetNORDEMEXDbContext() as NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext;
                                systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
                                userRepository = new UserRepository(dataContext);
                                try
                                {
                                    MessageLog.AppendLine("<b style='color: green;'>Started updating slugs for updated products.</b></br>");
                                    // The slug update receives the connection string together with
                                    // the comma-terminated id list built in the loop.
                                    productDetailRepository.UpdateProductSlugs(ECommerceConnectionString, ProductIds);
                                    MessageLog.AppendLine("<b style='color: green;'>updated slugs for updated products successfully.</b></br>");

                                    // This result is combined with success, so a run whose product
                                    // saves failed still reports failure when the web data update
                                    // succeeds.
                                    success = GetCommonUtils().UpdateWebData(ref MessageLog, ProductIds, true, true) && success;
                                }
                                catch (Exception ex)
                                {
                                    // An exception here only marks the run failed. Products
                                    // committed earlier in the loop stay saved.
                                    success = false;
                                    MessageLog.AppendLine("<b style='color: red;'> Update Slugs : " + ex?.ToString() + ".</b></br>");
                                }
                            }

                        }
                        else
                        {
                            success = false;
                            logger.Error("Failed ImportProducts request. Reply is null.");
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportProducts request. Reply is null.</b><br>");
                        }
                    }
                }
                else
                {
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sap Service Reference. Please contact the administrator");
                }



            }
            catch (Exception ex)
            {
                success = false;
                logger.Error("ERROR PRODUCT " + ProductCode + " Exception :  " + ex.GetException());
                MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + ProductCode + " Exception : " + ex.GetException() + "</b><br>");
            }
            finally
            {
                // The finally block runs for every path that passed the early guards, including
                // exceptions. The per-row contexts are already disposed, so the repositories the
                // JSON rebuild needs are rebound to a new context first.
                var dataContext = GetNORDEMEXDbContext() as NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext;
                productDetailRepository = new ProductDetailRepository(dataContext);
                groupRepository = new GroupRepository(dataContext);
                subgroupRepository = new SubGroupRepository(dataContext);
                typeofgoodsRepository = new TypeofGoodsRepository(dataContext);
                brandRepository = new BrandRepository(dataContext);
                urlLookupRepository = new UrlLookupRepository(dataContext);
                groupFilterTypeRepository = new GroupFilterTypeRepository(dataContext);
                ecommerceControlRepository = new ECommerceControlRepository(dataContext);
                customerTypeRepository = new CustomerTypeRepository(dataContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
                languageDescriptionRepository = new LanguageDescriptionRepository(dataContext);
                languageRepository = new LanguageRepository(dataContext);
                groupSortOrderRepository = new GroupSortOrderRepository(dataContext);
                subGroupSortOrderRepository = new SubGroupSortOrderRepository(dataContext);
                productLinkRepository = new ProductLinkRepository(dataContext);
                productBuildOptionRepository = new ProductBuildOptionRepository(dataContext);
                seoDetailsRepository = new SEODetailsRepository(dataContext);

                // The JSON rebuild depends only on the visibility group setting. When the setting
                // is on, it runs even if the run imported nothing or failed.
                if (GetVisibilityGroup(systemConfigurationRepository))
                {
                    UpdateJsonSave updateJsonSave = new UpdateJsonSave(ECommerceConnectionString);


                    updateJsonSave.DeleteAndUpdateJson(productDetailRepository, groupRepository, groupSortOrderRepository, subgroupRepository, subGroupSortOrderRepository, typeofgoodsRepository, brandRepository, urlLookupRepository, groupFilterTypeRepository, customerTypeRepository, languageDescriptionRepository, languageRepository, productLinkRepository, productBuildOptionRepository, systemConfigurationRepository, seoDetailsRepository);
                }

                // The four counts go into MessageLog. The closing hint line is added afterwards,
                // so it appears only in SummaryMessage.
                string message = string.Empty;
                message += "------ Summary -------<br>";
                message += "<b style='color: green;'>Number of new products imported : " + iSuccessAdded.ToString() + "</b><br>";
                message += "<b style='color: red;'>Number of new products failed to be imported : " + iFailedAdded.ToString() + "</b><br>";
                message += "<b style='color: green;'>Number of products updated : " + iSuccessUpdated.ToString() + "</b><br>";
                message += "<b style='color: red;'>Number of products failed to be updated : " + iFailedUpdated.ToString() + "</b><br>";
                MessageLog.AppendLine(message);
                message += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = message;

                CommonUtils commonUtils = GetCommonUtils();

                // The request and response are serialized as XML for the exchange record. After a
                // SOAP fault the response is null, so dataInXml keeps the fault text set in the
                // catch.
                if (getProductRequest != null)
                {
                    dataInObjectStr = commonUtils.ObjectToXmlString(getProductRequest);
                }
                if (getProductsResponse != null)
                {
                    dataInXml = commonUtils.ObjectToXmlString(getProductsResponse);
                }

                try
                {
                    // Failed is the sum of both failure counters. For example, two failed adds and
                    // one failed update give 3. Deleted is always 0 for this import.
                    dataExchangeRow.Added = iSuccessAdded;
                    dataExchangeRow.Updated = iSuccessUpdated;
                    dataExchangeRow.Deleted = 0;
                    dataExchangeRow.Failed = iFailedAdded + iFailedUpdated;
                    string umessage = MessageLog.ToString();
                    // The final update receives the success flag, the run start time, the latest
                    // modified timestamp seen and the filled-in row, and it may rewrite the
                    // message through ref. When the returned text differs from the log, the whole
                    // returned text is appended to it.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, dataInObjectStr, dataInXml, serviceConfigStartTimeStamp, LatestServiceUpdateDateTimeStamp, dataExchangeRow, ref umessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    if (MessageLog.ToString() != umessage)
                        MessageLog.AppendLine(umessage);
                }
                catch (EntityException ex)
                {
                    // Only EntityException is caught around the exchange update. Any other
                    // exception raised here leaves the finally block.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                // Success and Message are taken from the aggregated flag and the full HTML log
                // after everything above has been appended.
                response.Success = success;
                response.Message = MessageLog.ToString();
            }

            return response;
        }

        /// <summary>
        /// Wraps the basic mapping and appends its msgLog to MessageLog whenever that text is
        /// non-empty, so warnings from a successful mapping, such as an unknown DVP code or a
        /// missing packaging group, still reach the log. The caller relies on this to clear msgLog
        /// before saving.
        /// </summary>
        private bool FillProductDetails(ManagementProductDetail productDetail, GetProductsResponseTypeRow sapProductDetail, ref string msgLog)
        {
            bool bReturn = false;

            bReturn = FillInBasicProductDetailInformation(productDetail, sapProductDetail, ref msgLog);

            if (!string.IsNullOrEmpty(msgLog)) MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");

            return bReturn;
        }

        /// <summary>
        /// Copies one service row onto productDetail, filling defaults for empty fields and
        /// creating missing colour, size, configuration, size grouping and packaging rows through
        /// the current repositories. It returns false when the generic code is missing, when no tax
        /// code resolves or when an exception is thrown. Warnings written to msgLog alone do not
        /// fail the row. It must run after the import has rebound the repository properties.
        /// </summary>
        private bool FillInBasicProductDetailInformation(ManagementProductDetail productDetail, GetProductsResponseTypeRow sapProductDetail, ref string msgLog)
        {
            bool bCanContinue = true;
            // Clears msgLog on entry, so any text the caller left in it is discarded.
            msgLog = "";

            List<FilterItems> productFilterItems;

            try
            {
                // Each limited field keeps at most its first N characters through Substring with
                // the smaller of its length and N. A 60-character product code keeps 50
                // characters, and the item group code keeps at most 10.
                if (!string.IsNullOrEmpty(sapProductDetail.U_EcomProductCode)) productDetail.ProductDetailCode = sapProductDetail.U_EcomProductCode.Substring(0, sapProductDetail.U_EcomProductCode.Length < 50 ? sapProductDetail.U_EcomProductCode.Length : 50);
                if (!string.IsNullOrEmpty(sapProductDetail.ItemCode)) productDetail.ProductDetailSKUCode = sapProductDetail.ItemCode.Substring(0, sapProductDetail.ItemCode.Length < 50 ? sapProductDetail.ItemCode.Length : 50);
                if (!string.IsNullOrEmpty(sapProductDetail.ItmsGrpCod)) productDetail.ProductBOGroupCode = sapProductDetail.ItmsGrpCod.Substring(0, sapProductDetail.ItmsGrpCod.Length < 10 ? sapProductDetail.ItmsGrpCod.Length : 10);
                // A missing generic code fails the row, but mapping continues, so later warnings
                // and errors are still collected in msgLog.
                if (string.IsNullOrEmpty(sapProductDetail.U_GenericItem))
                {
                    bCanContinue = false;
                    msgLog += "Generic Code can not be empty for Product : " + sapProductDetail.U_EcomProductCode;
                }
                else
                {
                    // U_GenericName is read without an empty check, so a null name throws and the
                    // general catch below fails the row. The generic description is passed on at
                    // full length.
                    ProductGeneric productGeneric = new ProductGeneric()
                    {
                        DateTimeStamp = DateTime.Now,
                        ProductGenericCode = sapProductDetail.U_GenericItem.Substring(0, sapProductDetail.U_GenericItem.Length < 50 ? sapProductDetail.U_GenericItem.Length : 50),
                        ProductGenericName = sapProductDetail.U_GenericName.Substring(0, sapProductDetail.U_GenericName.Length < 250 ? sapProductDetail.U_GenericName.Length : 250),
                        ProductGenericDescription = sapProductDetail.U_GenericDesc
                    };
                    productDetail.ProductGeneric = productGeneric;
                }
                // Generic-default, active and discontinued values are copied as received. The
                // available-for-sale flag is trimmed and defaults to "N" when empty.
                productDetail.ProductDetailGenericDefaultFlag = sapProductDetail.U_GenericYesNo;
                if (!string.IsNullOrEmpty(sapProductDetail.U_CanBeSold)) productDetail.ProductDetailAvailableForSaleFlag = sapProductDetail.U_CanBeSold.Trim();
                else productDetail.ProductDetailAvailableForSaleFlag = "N";
                productDetail.ProductDetailActiveFlag = sapProductDetail.U_ItemActive;
                productDetail.Discontinued = sapProductDetail.Discontinued;

                if (!string.IsNullOrEmpty(sapProductDetail.U_DVPCode))
                {
                    // The DVP is another product, found by comparing its code case-insensitively
                    // with U_DVPCode. When none matches, DvpId becomes 0 and only a warning is
                    // written, so the row continues.
                    var dvp = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.ToUpper() == sapProductDetail.U_DVPCode.ToUpper());
                    if (dvp != null)
                    {
                        productDetail.DvpId = dvp.Id;
                    }
                    else
                    {
                        msgLog += "Invalid DVP Code for Product : " + sapProductDetail.U_EcomProductCode + ". Setting it to default DVP Code (1)";
                        productDetail.DvpId = 0;
                    }
                }

                // Detail name and product name always hold the same value: ItemName, or the
                // product code when ItemName is empty, limited to 250 characters.
                if (!string.IsNullOrEmpty(sapProductDetail.ItemName))
                {
                    productDetail.ProductDetailName = sapProductDetail.ItemName.Substring(0, sapProductDetail.ItemName.Length < 250 ? sapProductDetail.ItemName.Length : 250);
                    productDetail.ProductName = sapProductDetail.ItemName.Substring(0, sapProductDetail.ItemName.Length < 250 ? sapProductDetail.ItemName.Length : 250);
                }
                else
                {
                    productDetail.ProductDetailName = sapProductDetail.U_EcomProductCode.Substring(0, sapProductDetail.U_EcomProductCode.Length < 250 ? sapProductDetail.U_EcomProductCode.Length : 250);
                    productDetail.ProductName = sapProductDetail.U_EcomProductCode.Substring(0, sapProductDetail.U_EcomProductCode.Length < 250 ? sapProductDetail.U_EcomProductCode.Length : 250);
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_EcomDesc)) productDetail.ProductDetailDescription = sapProductDetail.U_EcomDesc.Trim();
                // The second description is set whenever it is not null, so an empty string is
                // passed on. The first description is set only when non-empty.
                if (sapProductDetail.U_EcomDesc2 != null) productDetail.ProductDetailDescription2 = sapProductDetail.U_EcomDesc2.Trim();
                if (!string.IsNullOrEmpty(sapProductDetail.U_VendorURL)) productDetail.ProductDetailHyperLink = sapProductDetail.U_VendorURL.Substring(0, sapProductDetail.U_VendorURL.Length < 250 ? sapProductDetail.U_VendorURL.Length : 250);
                // An empty brand maps to NOBRAND, the same marker the constructor used to find the
                // default brand.
                if (!string.IsNullOrEmpty(sapProductDetail.U_Brand))
                {
                    productDetail.BrandName = sapProductDetail.U_Brand.Substring(0, sapProductDetail.U_Brand.Length < 250 ? sapProductDetail.U_Brand.Length : 250);
                }
                else
                {
                    productDetail.BrandName = "NOBRAND";
                }
                // Type of goods, group and subgroup fall back to N/A when empty. The caller only
                // passes rows that have an item group, so the group fallback applies only if this
                // method is called from elsewhere.
                if (!string.IsNullOrEmpty(sapProductDetail.U_TypeOfGoods))
                {
                    productDetail.TypeOfGoods = sapProductDetail.U_TypeOfGoods.Substring(0, sapProductDetail.U_TypeOfGoods.Length < 250 ? sapProductDetail.U_TypeOfGoods.Length : 250);
                }
                else
                {
                    productDetail.TypeOfGoods = "N/A";
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_EcomItemGrp)) productDetail.ProductGroup = sapProductDetail.U_EcomItemGrp.Substring(0, sapProductDetail.U_EcomItemGrp.Length < 250 ? sapProductDetail.U_EcomItemGrp.Length : 250);
                else
                {
                    productDetail.ProductGroup = "N/A";
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_EcomSubGrp)) productDetail.SubGroup = sapProductDetail.U_EcomSubGrp.Substring(0, sapProductDetail.U_EcomSubGrp.Length < 250 ? sapProductDetail.U_EcomSubGrp.Length : 250);
                else
                {
                    productDetail.SubGroup = "N/A";
                }
                // The colour is limited to 20 characters and written back into the service row.
                // The finally block later serializes that row, so the stored response shows the
                // shortened value. Matching is case-insensitive. A missing colour is created with
                // no colour code, saved on this row's context and then read back.
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemColour))
                {
                    sapProductDetail.U_ItemColour = sapProductDetail.U_ItemColour.Substring(0, sapProductDetail.U_ItemColour.Length < 20 ? sapProductDetail.U_ItemColour.Length : 20);
                    productDetail.Colour = ((Common.Repositories.IGenericRepository<Colour>)colourRepository).Query.FirstOrDefault(a => a.ColourName.ToUpper() == sapProductDetail.U_ItemColour.ToUpper());
                    if (productDetail.Colour == null)
                    {
                        if (!string.IsNullOrEmpty(sapProductDetail.U_ItemColour))
                        {
                            Colour colour = new Colour()
                            {
                                ColorCode = null,
                                ColourName = sapProductDetail.U_ItemColour,
                                DateTimeStamp = DateTime.Now,
                            };
                            colourRepository.Add(colour);
                            colourRepository.SaveChanges();
                            productDetail.Colour = ((Common.Repositories.IGenericRepository<Colour>)colourRepository).Query.FirstOrDefault(a => a.ColourName.ToUpper() == sapProductDetail.U_ItemColour.ToUpper());
                        }
                    }
                }
                else
                {
                    // With no colour on the row, the N/A colour is used when it exists. Otherwise
                    // Colour stays unset.
                    Colour colour = ((Common.Repositories.IGenericRepository<Colour>)colourRepository).Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
                    if (colour != null)
                    {
                        productDetail.Colour = colour;
                    }
                }
                // The size is also shortened in place to 20 characters. A new size stores its code
                // and description upper-cased, so "xl" becomes "XL", and the case-insensitive
                // lookup then finds it again.
                if (!string.IsNullOrEmpty(sapProductDetail.U_Size))
                {
                    sapProductDetail.U_Size = sapProductDetail.U_Size.Substring(0, sapProductDetail.U_Size.Length < 20 ? sapProductDetail.U_Size.Length : 20);
                    productDetail.Size = ((Common.Repositories.IGenericRepository<Size>)sizeRepository).Query.FirstOrDefault(a => a.SizeCode.ToUpper() == sapProductDetail.U_Size.ToUpper());
                    if (productDetail.Size == null)
                    {
                        if (!string.IsNullOrEmpty(sapProductDetail.U_Size))
                        {
                            Size size = new Size()
                            {
                                DateTimeStamp = DateTime.Now,
                                SizeCode = sapProductDetail.U_Size.ToUpper(),
                                SizeDesc = sapProductDetail.U_Size.ToUpper()
                            };
                            sizeRepository.Add(size);
                            sizeRepository.SaveChanges();
                            productDetail.Size = ((Common.Repositories.IGenericRepository<Size>)sizeRepository).Query.FirstOrDefault(a => a.SizeCode.ToUpper() == sapProductDetail.U_Size.ToUpper());
                        }
                    }
                }
                else
                {
                    Size size = ((Common.Repositories.IGenericRepository<Size>)sizeRepository).Query.FirstOrDefault(s => s.SizeCode.ToUpper() == "N/A");
                    if (size != null)
                    {
                        productDetail.Size = size;
                    }
                }
                // The configuration value is not shortened. A missing configuration is created
                // with the description exactly as received, then read back.
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemConfig))
                {
                    productDetail.Configuration = ((Common.Repositories.IGenericRepository<ConfigurationOption>)configurationOptionRepository).Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == sapProductDetail.U_ItemConfig.ToUpper());
                    if (productDetail.Configuration == null)
                    {
                        if (!string.IsNullOrEmpty(sapProductDetail.U_ItemConfig))
                        {
                            ConfigurationOption configOption = new ConfigurationOption()
                            {
                                ConfigurationDesc = sapProductDetail.U_ItemConfig,
                                DateTimeStamp = DateTime.Now,
                            };
                            configurationOptionRepository.Add(configOption);
                            configurationOptionRepository.SaveChanges();
                            productDetail.Configuration = ((Common.Repositories.IGenericRepository<ConfigurationOption>)configurationOptionRepository).Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == sapProductDetail.U_ItemConfig.ToUpper());
                        }
                    }
                }
                else
                {
                    ConfigurationOption configOption = ((Common.Repositories.IGenericRepository<ConfigurationOption>)configurationOptionRepository).Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
                    if (configOption != null)
                    {
                        productDetail.Configuration = configOption;
                    }
                }
                // Tax codes are matched by numeric value, not by text. A rate of "20" matches a
                // column of "20.00" because both convert to the decimal 20. Rows with an empty
                // rate column are skipped. Convert.ToDecimal uses the current culture, and a value
                // it cannot read throws, which fails the row with the error text.
                if (!string.IsNullOrEmpty(sapProductDetail.TaxRate))
                {
                    try
                    {
                        var vatCode = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => !string.IsNullOrEmpty(s.SystemConfigColumn3.Trim()) && Convert.ToDecimal(s.SystemConfigColumn3.Trim().ToUpper()) == Convert.ToDecimal(sapProductDetail.TaxRate.Trim().ToUpper()));
                        if (vatCode != null) productDetail.ProductDetailTaxCodeLookupId = vatCode.Id;
                        else
                        {
                            msgLog += "Taxcode for Taxrate: " + sapProductDetail.TaxRate + " does not exist for product : " + sapProductDetail.U_EcomProductCode;
                            bCanContinue = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        msgLog += "Error parsing Taxcode for Taxrate: " + sapProductDetail.TaxRate + " for product : " + sapProductDetail.U_EcomProductCode + "</br>";
                        msgLog += ex.ToString();
                        bCanContinue = false;
                    }
                }
                else
                {
                    // An empty tax rate maps to the ZERO RATED code. If that code is missing, the
                    // row fails.
                    var vatCode = GetVatCodes(systemConfigurationRepository).Where(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED").FirstOrDefault();
                    if (vatCode != null) productDetail.ProductDetailTaxCodeLookupId = vatCode.Id;
                    else
                    {
                        msgLog += "Default Taxcode ZERO RATED for Taxrate: " + sapProductDetail.TaxRate + " does not exist for product : " + sapProductDetail.U_EcomProductCode;
                        bCanContinue = false;
                    }
                }

                // Prices are passed on as strings, with "0" when empty. This method does no
                // numeric checking on them.
                if (!string.IsNullOrEmpty(sapProductDetail.BasePrice)) productDetail.BasePrice = sapProductDetail.BasePrice;
                else
                {
                    productDetail.BasePrice = "0";
                }
                if (!string.IsNullOrEmpty(sapProductDetail.CostPrice)) productDetail.CostPrice = sapProductDetail.CostPrice;
                else
                {
                    productDetail.CostPrice = "0";
                }
                if (!string.IsNullOrEmpty(sapProductDetail.RRPrice)) productDetail.RRPrice = sapProductDetail.RRPrice;
                else
                {
                    productDetail.RRPrice = "0";
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemSpecFile))
                {
                    productDetail.ItemSpecFile = sapProductDetail.U_ItemSpecFile;
                }
                // The main image value is stored as AltImage.
                if (!string.IsNullOrEmpty(sapProductDetail.U_MainImage))
                {
                    productDetail.AltImage = sapProductDetail.U_MainImage;
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_AssocItem1)) productDetail.AssociatedProductCode1 = sapProductDetail.U_AssocItem1;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AssocItem2)) productDetail.AssociatedProductCode2 = sapProductDetail.U_AssocItem2;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AssocItem3)) productDetail.AssociatedProductCode3 = sapProductDetail.U_AssocItem3;


                // Up to twelve filter type and value pairs are read, and a pair is used only when
                // both parts are non-empty. Values are split on the pipe character, with empty
                // pieces dropped and each piece trimmed. For example, type "Colour " with values
                // "Red| Blue||" gives two items of type "Colour": Red and Blue.
                productFilterItems = new List<FilterItems>();
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType1) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal1))
                {
                    string[] values = sapProductDetail.U_FilterVal1.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType1.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType2) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal2))
                {
                    string[] values = sapProductDetail.U_FilterVal2.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType2.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType3) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal3))
                {
                    string[] values = sapProductDetail.U_FilterVal3.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType3.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType4) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal4))
                {
                    string[] values = sapProductDetail.U_FilterVal4.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType4.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType5) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal5))
                {
                    string[] values = sapProductDetail.U_FilterVal5.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType5.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType6) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal6))
                {
                    string[] values = sapProductDetail.U_FilterVal6.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType6.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType7) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal7))
                {
                    string[] values = sapProductDetail.U_FilterVal7.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType7.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType8) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal8))
                {
                    string[] values = sapProductDetail.U_FilterVal8.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType8.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType9) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal9))
                {
                    string[] values = sapProductDetail.U_FilterVal9.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType9.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType10) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal10))
                {
                    string[] values = sapProductDetail.U_FilterVal10.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType10.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType11) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal11))
                {
                    string[] values = sapProductDetail.U_FilterVal11.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType11.Trim(), Value = temp.Trim() });
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_FilterType12) && !string.IsNullOrEmpty(sapProductDetail.U_FilterVal12))
                {
                    string[] values = sapProductDetail.U_FilterVal12.Trim().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string temp in values)
                    {
                        productFilterItems.Add(new FilterItems() { Type = sapProductDetail.U_FilterType12.Trim(), Value = temp.Trim() });
                    }
                }
                // FilterItems is always replaced, with an empty list when no pair is usable.
                productDetail.FilterItems = productFilterItems;

                if (!string.IsNullOrEmpty(sapProductDetail.U_TextField1))
                {
                    productDetail.TextField1 = sapProductDetail.U_TextField1;
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_TextField2))
                {
                    productDetail.TextField2 = sapProductDetail.U_TextField2;
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_TextField3))
                {
                    productDetail.TextField3 = sapProductDetail.U_TextField3;
                }

                // Size grouping uses the same find-or-create pattern as colour, without shortening
                // the value. An empty value falls back to the N/A grouping when that grouping
                // exists.
                if (!string.IsNullOrEmpty(sapProductDetail.U_SizeGroup))
                {
                    productDetail.SizeGrouping = ((Common.Repositories.IGenericRepository<SizeGrouping>)sizeGroupingRepository).Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == sapProductDetail.U_SizeGroup.ToUpper());
                    if (productDetail.SizeGrouping == null)
                    {
                        if (!string.IsNullOrEmpty(sapProductDetail.U_SizeGroup))
                        {
                            SizeGrouping sizeGrouping = new SizeGrouping
                            {
                                SizeGroupingDesc = sapProductDetail.U_SizeGroup,
                                DateTimeStamp = DateTime.Now
                            };
                            sizeGroupingRepository.Add(sizeGrouping);
                            sizeGroupingRepository.SaveChanges();
                            productDetail.SizeGrouping = ((Common.Repositories.IGenericRepository<SizeGrouping>)sizeGroupingRepository).Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == sapProductDetail.U_SizeGroup.ToUpper());
                        }
                    }
                }
                else
                {
                    SizeGrouping sizeGrouping = ((Common.Repositories.IGenericRepository<SizeGrouping>)sizeGroupingRepository).Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
                    if (sizeGrouping != null)
                    {
                        productDetail.SizeGrouping = sizeGrouping;
                    }
                }
                if (!string.IsNullOrEmpty(sapProductDetail.U_Style)) productDetail.Style = sapProductDetail.U_Style;

                /*****Load Unit of Measures and Packaging****/
                float piCaseSize;
                // The pack quantity is parsed as a float and then truncated to an integer, so
                // "12.9" gives 12. A value that cannot be parsed leaves 0. The return values of
                // these TryParse calls are ignored.
                float.TryParse(sapProductDetail.SalePackQty, out piCaseSize);
                int iCaseSize = (int)piCaseSize;

                decimal piWeight;
                decimal.TryParse(sapProductDetail.Weight, out piWeight);

                decimal piVolume;
                decimal.TryParse(sapProductDetail.Volume, out piVolume);

                decimal piHeight;
                decimal.TryParse(sapProductDetail.Height, out piHeight);

                decimal piWidth;
                decimal.TryParse(sapProductDetail.Width, out piWidth);

                decimal piLength;
                decimal.TryParse(sapProductDetail.Length, out piLength);

                // The first control row supplies the units for weight, volume, height, width and
                // length. When there is no such row, reading its units throws, and the general
                // catch fails the row.
                var eControl = ((Common.Repositories.IGenericRepository<ECommerceControl>)ecommerceControlRepository).Query.FirstOrDefault();

                if (!string.IsNullOrEmpty(sapProductDetail.SaleUnit))
                {
                    productDetail.SaleUnit = sapProductDetail.SaleUnit;
                }
                else
                {
                    productDetail.SaleUnit = "EA";
                }
                // An empty pack quantity gives a case size of 1. A non-empty value that cannot be
                // parsed gives 0, which later selects the no-packaging group.
                if (!string.IsNullOrEmpty(sapProductDetail.SalePackQty)) productDetail.CaseSize = iCaseSize;
                else
                {
                    productDetail.CaseSize = 1;
                }
                productDetail.WeightUnit = eControl.WeightUnit;
                // Each dimension defaults to 1 when empty. A non-empty value that fails to parse
                // becomes 0, so "" gives 1 and "abc" gives 0.
                if (!string.IsNullOrEmpty(sapProductDetail.Weight))
                {
                    productDetail.Weight = piWeight;
                }
                else
                {
                    productDetail.Weight = 1;
                }
                productDetail.VolumeUnit = eControl.VolumeUnit;
                if (!string.IsNullOrEmpty(sapProductDetail.Volume))
                {
                    productDetail.Volume = piVolume;
                }
                else
                {
                    productDetail.Volume = 1;
                }
                productDetail.HeightUnit = eControl.HeightUnit;
                if (!string.IsNullOrEmpty(sapProductDetail.Height))
                {
                    productDetail.Height = piHeight;
                }
                else
                {
                    productDetail.Height = 1;
                }
                productDetail.WidthUnit = eControl.WidthUnit;
                if (!string.IsNullOrEmpty(sapProductDetail.Width))
                {
                    productDetail.Width = piWidth;
                }
                else
                {
                    productDetail.Width = 1;
                }
                productDetail.LengthUnit = eControl.LengthUnit;
                if (!string.IsNullOrEmpty(sapProductDetail.Length))
                {
                    productDetail.Length = piLength;
                }
                else
                {
                    productDetail.Length = 1;
                }

                // Visibility flags are trimmed and set only when non-empty.
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemVisible1)) productDetail.ProductVisibility1 = sapProductDetail.U_ItemVisible1.Trim();
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemVisible2)) productDetail.ProductVisibility2 = sapProductDetail.U_ItemVisible2.Trim();
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemVisible3)) productDetail.ProductVisibility3 = sapProductDetail.U_ItemVisible3.Trim();
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemVisible4)) productDetail.ProductVisibility4 = sapProductDetail.U_ItemVisible4.Trim();
                if (!string.IsNullOrEmpty(sapProductDetail.U_ItemVisible5)) productDetail.ProductVisibility5 = sapProductDetail.U_ItemVisible5.Trim();

                if (!string.IsNullOrEmpty(sapProductDetail.U_MetaTitle)) productDetail.MetaTitle = sapProductDetail.U_MetaTitle;
                if (!string.IsNullOrEmpty(sapProductDetail.U_MetaDesc)) productDetail.MetaDescription = sapProductDetail.U_MetaDesc;
                if (!string.IsNullOrEmpty(sapProductDetail.U_MetaKeyword)) productDetail.MetaKey = sapProductDetail.U_MetaKeyword;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AdGroup1)) productDetail.ProductGroup1 = sapProductDetail.U_AdGroup1;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AdGroup2)) productDetail.ProductGroup2 = sapProductDetail.U_AdGroup2;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AdGroup3)) productDetail.ProductGroup3 = sapProductDetail.U_AdGroup3;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AType1)) productDetail.TypeOfGoods1 = sapProductDetail.U_AType1;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AType2)) productDetail.TypeOfGoods2 = sapProductDetail.U_AType2;
                if (!string.IsNullOrEmpty(sapProductDetail.U_AType3)) productDetail.TypeOfGoods3 = sapProductDetail.U_AType3;

                if (!string.IsNullOrEmpty(sapProductDetail.U_GtinNumber)) productDetail.GtinNumber = sapProductDetail.U_GtinNumber;
                // New products start as out of stock and not on promotion; a product already in
                // the shop (matched by code as the save matches it) keeps its stock flag.
                bProductAlreadyExistsInECom = productDetailRepository.Query.Any(p => p.ProductDetailCode.ToUpper() == productDetail.ProductDetailCode.ToUpper());
                if (!bProductAlreadyExistsInECom)
                {
                    productDetail.ProductDetailStockAvailableFlag = "N";
                    productDetail.IsOnPromotion = false;
                }
                // Every imported product gets product type "N" and back-office-exists flag "Y".
                // Both timestamps are set to now on updates as well as on new products.
                productDetail.ProductType = "N";
                productDetail.ProductDetailBOExistsFlag = "Y";
                productDetail.DateTimeStamp = System.DateTime.Now;
                productDetail.CreationDate = DateTime.Now;
                // A positive case size selects the packaging group whose description equals the
                // size as text. A case size of 6 looks for "6" and, when that group is missing,
                // creates it with NoOfItems 6. A case size of 0 or less selects "no packaging"
                // instead. When no group is found, PackagingId becomes 0 and only a warning is
                // written.
                PackagingGroup packageDefault = new PackagingGroup();
                if (productDetail.CaseSize > 0)
                {
                    packageDefault = ((Common.Repositories.IGenericRepository<PackagingGroup>)packagingGroupRepository).Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == productDetail.CaseSize.ToString());
                    if (packageDefault == null)
                    {
                        PackagingGroup newPackagingGroup = new PackagingGroup();
                        newPackagingGroup.NoOfItems = productDetail.CaseSize;
                        newPackagingGroup.PackagingDesc = productDetail.CaseSize.ToString();
                        packagingGroupRepository.Add(newPackagingGroup);
                        packagingGroupRepository.SaveChanges();
                        packageDefault = ((Common.Repositories.IGenericRepository<PackagingGroup>)packagingGroupRepository).Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == productDetail.CaseSize.ToString());
                    }
                }
                else
                {
                    packageDefault = ((Common.Repositories.IGenericRepository<PackagingGroup>)packagingGroupRepository).Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == "no packaging");
                }
                if (packageDefault != null)
                {
                    productDetail.PackagingId = packageDefault.Id;
                }
                else
                {
                    msgLog += "No PackagingId found for Product : " + sapProductDetail.U_EcomProductCode;
                    productDetail.PackagingId = 0;
                }
            }
            catch (EntityException ex)
            {
                // Both catches fail the row and add the exception text to msgLog for the caller to
                // log. The code is trimmed here without a check because the caller only passes
                // rows that have a product code.
                bCanContinue = false;
                logger.Error("Debug 1 Failed to write Product_Details for Product Code : " + sapProductDetail.U_EcomProductCode.Trim(), ex);
                msgLog += "Debug 1 Failed to write Product_Details for Product Code : " + sapProductDetail.U_EcomProductCode.Trim() + " " + ex;
            }
            catch (Exception ex)
            {
                bCanContinue = false;
                logger.Error("Debug 2 Failed to write Product_Details  Product Code : " + sapProductDetail.U_EcomProductCode.Trim() + " " + ex);
                msgLog += "Debug 2 Failed to write Product_Details for Product Code : " + sapProductDetail.U_EcomProductCode.Trim() + " " + ex;
            }
            // The result reflects only the hard failures above. Text in msgLog alone does not stop
            // the save.
            return bCanContinue;
        }
    }
}
