/*
 * Imports product rows from a Sage 1000 SOAP service, or from a supplied XML reply, into the
 * e-commerce database. ImportProducts first checks the service configuration, the job interval and
 * any job still marked as started, and then opens a data exchange record. It trims each row to
 * fixed lengths, maps it through FillProductDetails into a ManagementProductDetail, and saves it
 * with ProductSave inside its own transaction. Afterwards it refreshes slugs and web data for the
 * touched ids, may rebuild JSON data, and writes the counts, XML and newest modified date back.
 * The repository properties are shared state that ImportProducts rebinds for each row, so mapping
 * must follow that rebinding.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.ApplicationServices;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Xml.Serialization;
using NORDEMEX.eCommerce.Integration.Services.Management;
using System.IO;
using NORDEMEX.eCommerce.Utils;
using log4net;
using System.Reflection;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using m = NORDEMEX.eCommerce.Integration.Services.Management.ProductSave;
using NORDEMEX.Common.Repositories;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Holds one repository property for each table it touches, plus the defaults read at
    /// construction. Instances keep this state between calls, and ImportProducts replaces many of
    /// the repositories with ones on fresh contexts while it runs. The mapping methods therefore
    /// use whichever context the loop last bound.
    /// </summary>
    class ProductManagementSagev1000v3 : ManagementBase
    {
        IProductDetailRepository productDetailRepository { get; set; }
        IProductBackOfficeLinkRepository productBackOfficeRepository { get; set; }
        IBrandRepository brandRepository { get; set; }
        ITypeofGoodsRepository typeofgoodsRepository { get; set; }
        IGroupRepository groupRepository { get; set; }
        IGroupSortOrderRepository groupSortOrderRepository { get; set; }
        ISubGroupRepository subgroupRepository { get; set; }
        ISubGroupSortOrderRepository subGroupSortOrderRepository { get; set; }
        IColourRepository colourRepository { get; set; }
        ISizeRepository sizeRepository { get; set; }
        IConfigurationOptionRepository configurationOptionRepository { get; set; }
        IECommerceControlRepository ecommerceControlRepository { get; set; }
        IFilterItemRepository filterItemRepository { get; set; }
        IFilterTypeRepository filterTypeRepository { get; set; }
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IProductGenericRepository productGenericRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        IUrlLookupRepository urlLookupRepository { get; set; }
        IProductLinkRepository productLinkRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        ICompanyDetailRepository companyDetailRepository { get; set; }
        IProductFilterItemRepository productFilterItemRepository { get; set; }
        IProductVisibilityRepository productVisibiltyRepository { get; set; }
        ICustomerTypeRepository customerTypeRepository { get; set; }
        IProductMediaRepository productMediaRepository { get; set; }
        IMediaLibrarysRepository mediaLibrarysRepository { get; set; }
        IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }
        IProductPriceRepository productPriceRepository { get; set; }
        ISEODetailsRepository seoDetailsRepository { get; set; }
        IProductAssociationRepository productAssociationRepository { get; set; }
        ISizeGroupingRepository sizeGroupingRepository { get; set; }
        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        ICurrencyRepository currencyRepository { get; set; }
        IPackagingGroupRepository packagingGroupRepository { get; set; }
        IUserRepository userRepository { get; set; }
        ILanguageDescriptionRepository languageDescriptionRepository { get; set; }
        ILanguageRepository languageRepository { get; set; }
        IProductBuildOptionRepository productBuildOptionRepository { get; set; }
        ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// The constructor fills this with the ids of the "N/A" colour, size, size grouping and
        /// configuration rows, the "NOBRAND" brand and the zero-rated VAT code. Any id whose row is
        /// missing keeps the value that DefaultProductData starts with. The same instance is passed
        /// to SaveProductDetails for every product of every call.
        /// </summary>
        DefaultProductData defaultProductData = new DefaultProductData();
        /// <summary>
        /// The logger is named after this class through reflection on the declaring type, so
        /// entries from every method share one logger name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set to the rows of a reply just before the import loop starts. It therefore holds the
        /// rows of the last reply that arrived, and it is not cleared when a later fetch returns
        /// nothing.
        /// </summary>
        public NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ArrayOfGetProductsResponseTypeRowRow[] m_productResponseType { get; set; }

        /// <summary>
        /// Binds the repositories used for lookups and for data exchange bookkeeping to one shared
        /// context, then reads the default ids. The service configuration, data exchange, audit and
        /// message repositories created here are never rebound. The data exchange record added
        /// during ImportProducts is therefore created and finally updated through this context,
        /// while product writes go through per-row contexts.
        /// </summary>
        public ProductManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {

            var goContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(goContext);
            dataExchangeRepository = new DataExchangeRepository(goContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(goContext);
            productDetailRepository = new ProductDetailRepository(goContext);
            brandRepository = new BrandRepository(goContext);
            groupRepository = new GroupRepository(goContext);
            subgroupRepository = new SubGroupRepository(goContext);
            mediaLibrarysRepository = new MediaLibrarysRepository(goContext);
            productMediaRepository = new ProductMediaRepository(goContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(goContext);
            ecommerceControlRepository = new ECommerceControlRepository(goContext);
            companyDetailRepository = new CompanyDetailRepository(goContext);
            currencyRepository = new CurrencyRepository(goContext);
            systemConfigurationRepository = new SystemConfigurationRepository(goContext);
            colourRepository = new ColourRepository(goContext);
            sizeRepository = new SizeRepository(goContext);
            sizeGroupingRepository = new SizeGroupingRepository(goContext);
            configurationOptionRepository = new ConfigurationOptionRepository(goContext);

            // Set defaults for Colour, Size, SizeGrouping, Configuration
            var colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
            // Each default lookup upper-cases the stored name before comparing, so "n/a" and "N/A"
            // both match. When several rows match, FirstOrDefault takes whichever one the query
            // returns first.
            if (colour != null)
                defaultProductData.ColourId = colour.Id;
            var size = sizeRepository.Query.FirstOrDefault(c => c.SizeCode.ToUpper() == "N/A");
            if (size != null)
                defaultProductData.SizeId = size.Id;
            var sizeGrouping = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
            if (sizeGrouping != null)
                defaultProductData.SizeGroupingId = sizeGrouping.Id;
            var configurationOption = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
            if (configurationOption != null)
                defaultProductData.ConfigurationId = configurationOption.Id;
            // Unlike the other lookups, the brand name is checked for emptiness and trimmed before
            // being compared with "NOBRAND", so a stored " nobrand " also qualifies.
            var brand = brandRepository.Query.Where(x => !string.IsNullOrEmpty(x.BrandName) && x.BrandName.Trim().ToUpper() == "NOBRAND").FirstOrDefault();
            if (brand != null)
                defaultProductData.BrandId = brand.Id;

            //Get defaults for ProductTaxCodeLookupId
            var productDetailTaxCodeLookup = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
            if (productDetailTaxCodeLookup != null)
                defaultProductData.ProductDetailTaxCodeLookupId = productDetailTaxCodeLookup.Id;
        }

        /// <summary>
        /// When fromDate is given, it replaces the stored last-update date sent in the request.
        /// When xmlRequest is given, it is deserialized as the reply and GetProducts is not called,
        /// although a service reference must still be obtained. Success is true on the early exits
        /// for a disabled, not-due or still-running job. Otherwise Success carries the combined
        /// outcome of every row and of the post-processing, along with an HTML-formatted message
        /// log and a summary.
        /// </summary>
        public Response ImportProducts(DateTime? fromDate, XDocument xmlRequest = null)
        {

            Response retObj = new Response();
            retObj.Success = false;

            //Create Data Exchange record - Start
            DataExchange dataExchange = null;
            var replyXml = string.Empty;
            var processXml = string.Empty;
            Sage1000v3.GetProductsType sageGetProductsType = null;
            Sage1000v3.GetProductsResponseType sageGetProductsResponseType = null;
            // This is the high-water mark of product modification dates. It is set from the
            // configuration's stored timestamp when the try block begins, even when fromDate is
            // supplied. It only moves forward as rows with later ModifiedDate values are accepted,
            // and it is passed on when the exchange is closed in the finally block.
            DateTime lastSageGetProductsDateTime = new DateTime(1900, 1, 1);
            DateTime sageGetProductsDateTime = new DateTime(1900, 1, 1);
            // The run's start time is taken before any work and is handed over together with the
            // high-water mark when the data exchange is updated.
            sageGetProductsDateTime = DateTime.Now;

            // flow control
            bool bSuccess = false;
            // Records the code of the row being processed, so the outer catch can name that row
            // when an exception escapes the loop.
            string productCode = "";

            // ids of added or updated products
            string eCommerceProductIdsUpdated = string.Empty;

            // int counts
            int newProductsCount = 0;
            int updatedProductsCount = 0;
            int failedProductsCount = 0;

            // MessageLog is shared state from the base class. Clearing it here keeps text from an
            // earlier call out of this run's message.
            MessageLog.Clear();

            // The run needs an enabled service configuration for the Sagev1000v3 type with the
            // service name ImportProducts. Without one, the call ends with Success true and only a
            // notice, and no data exchange record is written.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(
                sc => sc.Enabled == true &&
                    sc.ServiceType.Trim().ToUpper() == "Sagev1000v3" &&
                    sc.ServiceName == "ImportProducts");
            if (serviceConfiguration == null)
            {
                retObj.Success = true;
                logger.Info("ImportProducts Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProducts Not Enabled. Please check service configuration.</br>");
                retObj.Message = MessageLog.ToString();
            }
            else
            {
                //Check whether to run the job based on Job Interval
                bool bRunJob = GetCommonUtils().GetJobRunTime(serviceConfiguration);
                // A job that is not yet due also returns Success true. It does so before any data
                // exchange record is created, so nothing about the skipped run is stored.
                if (bRunJob == false)
                {
                    retObj.Success = true;
                    logger.Info("NotRun - ImportProducts Not Due to run yet.");
                    MessageLog.AppendLine("NotRun - ImportProducts Not Due to run yet.</br>");
                    retObj.Message = MessageLog.ToString();
                    return retObj;
                }

                //Check whether the job is already running.
                DataExchange runningJobCheck = dataExchangeRepository.Query.FirstOrDefault(
                    d => d.ServiceConfigurationId == serviceConfiguration.Id &&
                    d.Status == DataExchangeStatusType.Started);
                // A job record still marked Started blocks this run unless its timestamp is more
                // than one day old. An older record is deleted and the import goes on. For
                // example, a record stamped 30 hours ago is removed, while one stamped 5 hours ago
                // makes this call return at once.
                if (runningJobCheck != null)
                {
                    if (runningJobCheck.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {
                        dataExchangeRepository.Delete(runningJobCheck);
                    }
                    else
                    {
                        retObj.Success = true;
                        logger.Info("NotRun - ImportProducts still running.");
                        MessageLog.AppendLine("NotRun - ImportProducts still running.</br>");
                        retObj.Message = MessageLog.ToString();
                        return retObj;
                    }
                }

                try
                {
                    CommonUtils commonUtils = GetCommonUtils();
                    lastSageGetProductsDateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                    // The exchange record is saved as Started before the service is contacted, and
                    // it is what the check above finds if another call starts meanwhile. Its
                    // added, updated and failed counts are filled in later, in the finally block.
                    dataExchange = new DataExchange();
                    dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                    dataExchange.Status = Domain.Enums.DataExchangeStatusType.Started;
                    dataExchange.FailedAttempts = 0;
                    dataExchange.DateTimeStamp = DateTime.Now;
                    dataExchangeRepository.Add(dataExchange);
                    dataExchangeRepository.SaveChanges();

                    // If no service reference can be obtained, no rows are processed and bSuccess
                    // stays false. The finally block still writes the summary and closes the
                    // exchange record.
                    Sagev1000v3ServiceIntegration sageServiceIntegration = GetSagev1000v3Integration();
                    ServiceClient sageService = null;
                    sageService = sageServiceIntegration.GetSage1000v3ServiceReference();

                    if (sageService != null)
                    {
                        //Get Input Request Object - START
                        try
                        {
                            DateTime lastSageProductUpdateDate = new DateTime(1900, 1, 1);
                            // A caller-supplied fromDate overrides the stored last-update date for
                            // the ImportProducts configuration. The request sends the date as
                            // year, month and day joined by dashes, then a space, then hours,
                            // minutes and seconds with no separators, then a dot and three
                            // millisecond digits.
                            if (fromDate == null)
                            {
                                lastSageProductUpdateDate = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProducts", "Sagev1000v3");
                            }
                            else
                            {
                                lastSageProductUpdateDate = (DateTime)fromDate;
                            }
                            sageGetProductsType = new Sage1000v3.GetProductsType
                            {
                                UpdateDate = lastSageProductUpdateDate.ToString("yyyy-MM-dd HHmmss.fff"),
                            };

                            // A supplied XML document is deserialized straight into the reply
                            // type, so a saved reply can be replayed through the same loop. The
                            // request object is still built here, so it can be stored as the
                            // process XML.
                            if (xmlRequest != null)
                            {
                                XmlSerializer getProductsSerializer = new XmlSerializer(typeof(Sage1000v3.GetProductsResponseType));

                                using (StringReader reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    sageGetProductsResponseType = (Sage1000v3.GetProductsResponseType)getProductsSerializer.Deserialize(reader);
                                }
                            }
                            else
                            {
                                sageGetProductsResponseType = sageService.GetProducts(sageGetProductsType);
                            }
                        }
                        catch (System.ServiceModel.FaultException faultException)
                        {
                            // A SOAP fault leaves the reply null, marks the exchange record as
                            // Error and keeps the fault text in replyXml. Because the reply stays
                            // null, the finally block does not overwrite that text with serialized
                            // XML.
                            bSuccess = false;
                            replyXml = string.Empty;
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + faultException.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + faultException.Reason?.ToString() + "</b></br>");
                            logger.Error("SOAP Message Error : " + faultException.Message);
                            logger.Error("SOAP Message Reason : " + faultException.Reason?.ToString());
                            replyXml = "SOAP Error Message : " + faultException.Message + " , SOAP Error Reason : " + faultException.Reason?.ToString();
                            dataExchange.Status = Domain.Enums.DataExchangeStatusType.Error;
                        }
                        catch (Exception ex)
                        {
                            // Any other failure during the fetch or during deserialization is only
                            // logged. The reply then stays null, which sends control to the
                            // failure branch further down.
                            logger.Error("Failed GetProducts request : " + ex);
                            MessageLog.AppendLine("<b style='color: red;'>Failed GetProducts request. " + ex + "</b><br>");
                        }
                        //Get Input Request Object - END

                        if (sageGetProductsResponseType != null)
                        {
                            // Success is set here, but the value finally returned is bSuccess,
                            // assigned in the finally block. bSuccess starts as true once a reply
                            // exists. Each valid row then ANDs its own outcome into it, and a row
                            // without a code or group sets it to false. One failed row therefore
                            // makes the whole run report failure, even when the other rows were
                            // saved.
                            retObj.Success = true;
                            m_productResponseType = sageGetProductsResponseType.GetProductsResult;

                            // flow control
                            bSuccess = true;
                            int iCount = 0;

                            // These lookups run once per call and are passed unchanged to every
                            // SaveProductDetails call. The same applies to the full currency list
                            // read just below.
                            ECommerceControl eCommerceControl = GetECommerceControl(ecommerceControlRepository);
                            CompanyDetail companyDetail = GetCompanyDetail(companyDetailRepository);
                            List<SystemConfiguration> productBackOfficeSystemConfigs = ProductBOSysConfigs(systemConfigurationRepository);
                            ERPCredentials erpCredentials = GetERPCredentials();
                            List<Currency> currenices = currencyRepository.Query.ToList();
                            // testModeOn and testModeMaxRows are read once per call from system
                            // configuration. They only limit how many valid rows the loop reaches.
                            var testMode = SetTestMode(systemConfigurationRepository);
                            bool testModeOn = testMode.IsInTestMode;
                            int testModeMaxRows = testMode.TestModeMaxRows;

                            foreach (var sageProductDetail in sageGetProductsResponseType.GetProductsResult)
                            {
                                productCode = sageProductDetail.EcommerceProductCode;
                                bool bLoopContinue = false;
                                string msgLog = "";
                                //Fix for String truncation : Product code may exceeds the max length.
                                if (!string.IsNullOrEmpty(sageProductDetail.WebDescription) || string.IsNullOrEmpty(sageProductDetail.WebDescription))
                                {
                                    sageProductDetail.WebDescription = sageProductDetail.WebDescription;
                                }
                                // Each field is cut to a fixed maximum length before mapping. For
                                // example, a 60-character product code keeps its first 50
                                // characters, and a 12-character sale unit keeps its first 10.
                                // Null or empty values are left as they are, so Substring is never
                                // called on null.
                                if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode))
                                    sageProductDetail.EcommerceProductCode = sageProductDetail.EcommerceProductCode.Substring(0, (sageProductDetail.EcommerceProductCode.Length < 50 ? sageProductDetail.EcommerceProductCode.Length : 50));
                                if (!string.IsNullOrEmpty(sageProductDetail.ProductName))
                                sageProductDetail.ProductName = sageProductDetail.ProductName.Substring(0, (sageProductDetail.ProductName.Length < 250 ? sageProductDetail.ProductName.Length : 250));
                                if (!string.IsNullOrEmpty(sageProductDetail.VendorURL))
                                    sageProductDetail.VendorURL = sageProductDetail.VendorURL.Substring(0, (sageProductDetail.VendorURL.Length < 250 ? sageProductDetail.VendorURL.Length : 250));
                                if (!string.IsNullOrEmpty(sageProductDetail.SaleUnit))
                                    sageProductDetail.SaleUnit = sageProductDetail.SaleUnit.Substring(0, (sageProductDetail.SaleUnit.Length < 10 ? sageProductDetail.SaleUnit.Length : 10));
                                if (!string.IsNullOrEmpty(sageProductDetail.HeightUOM))
                                    sageProductDetail.HeightUOM = sageProductDetail.HeightUOM.Substring(0, (sageProductDetail.HeightUOM.Length < 10 ? sageProductDetail.HeightUOM.Length : 10));
                                if (!string.IsNullOrEmpty(sageProductDetail.WeightUOM))
                                    sageProductDetail.WeightUOM = sageProductDetail.WeightUOM.Substring(0, (sageProductDetail.WeightUOM.Length < 10 ? sageProductDetail.WeightUOM.Length : 10));
                                if (!string.IsNullOrEmpty(sageProductDetail.WidthUOM))
                                    sageProductDetail.WidthUOM = sageProductDetail.WidthUOM.Substring(0, (sageProductDetail.WidthUOM.Length < 10 ? sageProductDetail.WidthUOM.Length : 10));
                                if (!string.IsNullOrEmpty(sageProductDetail.VolumeUOM))
                                    sageProductDetail.VolumeUOM = sageProductDetail.VolumeUOM.Substring(0, (sageProductDetail.VolumeUOM.Length < 10 ? sageProductDetail.VolumeUOM.Length : 10));
                                if (!string.IsNullOrEmpty(sageProductDetail.LengthUOM))
                                    sageProductDetail.LengthUOM = sageProductDetail.LengthUOM.Substring(0, (sageProductDetail.LengthUOM.Length < 10 ? sageProductDetail.LengthUOM.Length : 10));
                                if (!string.IsNullOrEmpty(sageProductDetail.GtinNumber))
                                    sageProductDetail.GtinNumber = sageProductDetail.GtinNumber.Substring(0, (sageProductDetail.GtinNumber.Length < 30 ? sageProductDetail.GtinNumber.Length : 30));
                                if (!string.IsNullOrEmpty(sageProductDetail.TextField1))
                                    sageProductDetail.TextField1 = sageProductDetail.TextField1.Substring(0, (sageProductDetail.TextField1.Length < 250 ? sageProductDetail.TextField1.Length : 250));
                                if (!string.IsNullOrEmpty(sageProductDetail.TextField2))
                                    sageProductDetail.TextField2 = sageProductDetail.TextField2.Substring(0, (sageProductDetail.TextField2.Length < 250 ? sageProductDetail.TextField2.Length : 250));
                                if (!string.IsNullOrEmpty(sageProductDetail.TextField3))
                                    sageProductDetail.TextField3 = sageProductDetail.TextField3.Substring(0, (sageProductDetail.TextField3.Length < 250 ? sageProductDetail.TextField3.Length : 250));
                                if (!string.IsNullOrEmpty(sageProductDetail.TextField4))
                                    sageProductDetail.TextField4 = sageProductDetail.TextField4.Substring(0, (sageProductDetail.TextField4.Length < 250 ? sageProductDetail.TextField4.Length : 250));
                                if (!string.IsNullOrEmpty(sageProductDetail.TextField5))
                                    sageProductDetail.TextField5 = sageProductDetail.TextField5.Substring(0, (sageProductDetail.TextField5.Length < 250 ? sageProductDetail.TextField5.Length : 250));

                                // Only rows with both a product code and a product group are
                                // counted and processed. Any other row is counted as failed and
                                // forces the run's result to false without touching the database.
                                if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode) &&
                                    !string.IsNullOrEmpty(sageProductDetail.EcommerceProductGroup))
                                {
                                    iCount++;

                                    //Check to see if we are in test mode.
                                    if (testModeOn)
                                    {
                                        // iCount is incremented before this check. With
                                        // testModeMaxRows set to 5, the fifth valid row ends the
                                        // loop before it is handled, so four rows are processed. A
                                        // value of 0 never matches, because iCount is at least 1
                                        // here, so the limit is then ignored.
                                        if (iCount == testModeMaxRows)
                                        {
                                            break;
                                        }
                                    }

                                    bool addUpdateProduct = false;

                                    if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode))
                                    {
                                        ManagementProductDetail productDetail = new ManagementProductDetail();

                                        // Each product gets its own context and transaction. The
                                        // repositories used by mapping and saving are rebound to
                                        // that context first. As a result, colours, sizes and
                                        // configurations created during mapping commit or roll
                                        // back together with every row written by
                                        // SaveProductDetails. Leaving the using blocks without
                                        // Commit disposes the transaction, which discards its
                                        // changes.
                                        using (var nordemexContext = GetNORDEMEXDbContext())
                                        {
                                            using (var dbContextTransaction = nordemexContext.Database.BeginTransaction())
                                            {
                                                productDetailRepository = new ProductDetailRepository(nordemexContext);
                                                brandRepository = new BrandRepository(nordemexContext);
                                                groupRepository = new GroupRepository(nordemexContext);
                                                subgroupRepository = new SubGroupRepository(nordemexContext);
                                                productBackOfficeRepository = new ProductBackOfficeLinkRepository(nordemexContext);
                                                typeofgoodsRepository = new TypeofGoodsRepository(nordemexContext);
                                                colourRepository = new ColourRepository(nordemexContext);
                                                sizeRepository = new SizeRepository(nordemexContext);
                                                configurationOptionRepository = new ConfigurationOptionRepository(nordemexContext);
                                                ecommerceControlRepository = new ECommerceControlRepository(nordemexContext);
                                                filterItemRepository = new FilterItemRepository(nordemexContext);
                                                filterTypeRepository = new FilterTypeRepository(nordemexContext);
                                                productGenericRepository = new ProductGenericRepository(nordemexContext);
                                                urlLookupRepository = new UrlLookupRepository(nordemexContext);
                                                productLinkRepository = new ProductLinkRepository(nordemexContext);
                                                companyDetailRepository = new CompanyDetailRepository(nordemexContext);
                                                productFilterItemRepository = new ProductFilterItemRepository(nordemexContext);
                                                productVisibiltyRepository = new ProductVisibilityRepository(nordemexContext);
                                                customerTypeRepository = new CustomerTypeRepository(nordemexContext);
                                                productMediaRepository = new ProductMediaRepository(nordemexContext);
                                                mediaLibrarysRepository = new MediaLibrarysRepository(nordemexContext);
                                                groupFilterTypeRepository = new GroupFilterTypeRepository(nordemexContext);
                                                productPriceRepository = new ProductPriceRepository(nordemexContext);
                                                seoDetailsRepository = new SEODetailsRepository(nordemexContext);
                                                productAssociationRepository = new ProductAssociationRepository(nordemexContext);
                                                currencyRepository = new CurrencyRepository(nordemexContext);
                                                sizeGroupingRepository = new SizeGroupingRepository(nordemexContext);
                                                packagingGroupRepository = new PackagingGroupRepository(nordemexContext);
                                                systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);

                                                // When mapping fails, addUpdateProduct stays false
                                                // and bLoopContinue stays false, so the row fails
                                                // both its count and the run result.
                                                // FillProductDetails has already logged the detailed
                                                // messages, so the else branch adds only a generic
                                                // line.
                                                addUpdateProduct = FillProductDetails(productDetail, sageProductDetail, ref msgLog);

                                                if (addUpdateProduct)
                                                {
                                                    // msgLog is reset here, so after the save it holds
                                                    // only messages produced by SaveProductDetails.
                                                    msgLog = "";
                                                    // save the product detail
                                                    m productSave = new m(ECommerceConnectionString, false);

                                                    // m is the alias for ProductSave, and a new instance
                                                    // is created for each row. The media folder passed
                                                    // in is the configured system physical path followed
                                                    // by All_Media and Product_Media. msgLog comes back
                                                    // with any save messages. The result reports whether
                                                    // the product was added or updated, its id, and
                                                    // whether the row counts as successful.
                                                    SaveResult saveResult = productSave.SaveProductDetails(productDetail, productDetailRepository,
                                                    productBackOfficeRepository, subgroupRepository, brandRepository, typeofgoodsRepository,
                                                    productLinkRepository, groupRepository, groupFilterTypeRepository, filterTypeRepository,
                                                    companyDetailRepository, productMediaRepository, mediaLibrarysRepository,
                                                    productFilterItemRepository, filterItemRepository,
                                                    productVisibiltyRepository, productGenericRepository,
                                                    productPriceRepository, customerTypeRepository,
                                                    seoDetailsRepository, productAssociationRepository, colourRepository, sizeGroupingRepository,
                                                    sizeRepository, configurationOptionRepository,
                                                    // defaults
                                                    currenices, systemConfigurationRepository,
                                                    defaultProductData, eCommerceControl, companyDetail,
                                                    productBackOfficeSystemConfigs, erpCredentials, Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "All_Media", "Product_Media"), ref msgLog, false, false);

                                                    if (!string.IsNullOrEmpty(msgLog))
                                                    {
                                                        MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b>");
                                                        logger.Error(msgLog);
                                                        msgLog = "";
                                                    }

                                                    // bLoopContinue decides two things: the row's
                                                    // contribution to bSuccess, and whether its
                                                    // ModifiedDate may advance the high-water mark. It
                                                    // comes from the save result independently of the
                                                    // added and updated flags that control the commit.
                                                    bLoopContinue = saveResult.bContinue;

                                                    // Only an added or updated result commits the
                                                    // transaction. When neither flag is set, the
                                                    // transaction is disposed without a commit and the
                                                    // row's writes, including any new colour or size,
                                                    // are discarded.
                                                    if (saveResult.bAddedValue)
                                                    {
                                                        dbContextTransaction.Commit();
                                                        // Ids are appended as a comma-terminated list, for
                                                        // example "12,15," after two commits. The list,
                                                        // trailing comma included, feeds the slug and web
                                                        // data refresh after the loop.
                                                        eCommerceProductIdsUpdated += saveResult.ProductId.ToString() + ",";
                                                        newProductsCount++;
                                                    }
                                                    else if (saveResult.bUpdatedValue)
                                                    {
                                                        dbContextTransaction.Commit();
                                                        eCommerceProductIdsUpdated += saveResult.ProductId.ToString() + ",";
                                                        updatedProductsCount++;
                                                    }
                                                    else
                                                    {
                                                        failedProductsCount++;
                                                        logger.Error("Failed to add/update product :" + sageProductDetail.EcommerceProductCode);
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add/update product :" + sageProductDetail.EcommerceProductCode + "</b><br>");
                                                    }
                                                }
                                                else
                                                {
                                                    failedProductsCount++;
                                                    logger.Error("Failed to add/update product :" + sageProductDetail.EcommerceProductCode);
                                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update product :" + sageProductDetail.EcommerceProductCode + "</b><br>");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        failedProductsCount++;
                                        logger.Error("Failed to update product EcommerceProductCode can not empty:" + sageProductDetail.EcommerceProductCode);
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to update product  EcommerceProductCode can not empty:" + sageProductDetail.EcommerceProductCode + "</b><br>");
                                    }

                                    //Getting last updated date
                                    if (bLoopContinue)
                                    {
                                        // TryParse overwrites the initial value, so an unparsable
                                        // ModifiedDate becomes DateTime.MinValue and can never
                                        // move the high-water mark. A parsed date replaces the
                                        // mark only when it is later than the current mark.
                                        DateTime modifiedDate = new DateTime(1900, 1, 1);
                                        DateTime.TryParse(sageProductDetail.ModifiedDate, out modifiedDate);

                                        if (lastSageGetProductsDateTime.CompareTo(modifiedDate) < 0)
                                        {
                                            lastSageGetProductsDateTime = modifiedDate;
                                        }
                                    }

                                    //Overall flow control
                                    bSuccess = bSuccess & bLoopContinue;
                                }
                                else
                                {
                                    failedProductsCount++;
                                    logger.Error("Failed to add/update the Product with empty/blank Product Code OR Product group.");
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update the Product with empty/blank Product Code OR Product group.</b><br>");

                                    //Overall flow control
                                    bSuccess = false;
                                }
                            }

                            // Update Slug for Updated Products.
                            if ((newProductsCount > 0 || updatedProductsCount > 0) && !string.IsNullOrEmpty(eCommerceProductIdsUpdated))
                            {
                                // The refresh runs only when at least one product was added or
                                // updated. It binds fresh system configuration and user
                                // repositories, while productDetailRepository is still the one
                                // left by the last loop iteration.
                                var goContext = GetNORDEMEXDbContext();
                                systemConfigurationRepository = new SystemConfigurationRepository(goContext);
                                userRepository = new UserRepository(goContext);
                                try
                                {
                                    MessageLog.AppendLine("<b style='color: green;'>Started updating slugs for updated products.</b></br>");
                                    // Slugs are updated first and web data second. Because
                                    // UpdateWebData sits on the left of &&, it runs even after a
                                    // row has failed. Swapping the operands would skip it whenever
                                    // bSuccess is already false.
                                    productDetailRepository.UpdateProductSlugs(ECommerceConnectionString, eCommerceProductIdsUpdated);
                                    MessageLog.AppendLine("<b style='color: green;'>updated slugs for updated products successfully.</b></br>");
                                    // From here on, bSuccess combines the result of UpdateWebData
                                    // with the combined per-row result from the loop.
                                    bSuccess = GetCommonUtils().UpdateWebData(ref MessageLog, eCommerceProductIdsUpdated, true, true) && bSuccess;
                                }
                                catch (Exception ex)
                                {
                                    // An exception from either refresh marks the run as failed.
                                    // Products already committed in the loop stay committed.
                                    bSuccess = false;
                                    MessageLog.AppendLine("<b style='color: red;'> Update Slugs : " + ex.ToString() + ".</b></br>");
                                }
                            }
                        }
                        else
                        {
                            // A null reply, whether from a SOAP fault or any other fetch failure,
                            // ends the run as failed with no product rows touched.
                            bSuccess = false;
                            logger.Error("Failed ImportProducts request. Reply is null. ");
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportProducts request. Reply is null. </b><br>");
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                        logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                    }
                }
                catch (Exception ex)
                {
                    // An exception escaping the row loop stops processing of the remaining rows.
                    // productCode names the row that was current, and the counts gathered so far
                    // are still written in the finally block.
                    bSuccess = false;
                    logger.Error("ERROR PRODUCT " + productCode + " Exception :  " + ex.GetException());
                    MessageLog.AppendLine("<b style='color: red;'>" + "ERROR PRODUCT " + productCode + " Exception : " + ex.GetException() + "</b><br>");
                }
                finally
                {
                    // The finally block runs on every path after the early returns, failures
                    // included. It binds the repositories for the JSON rebuild to a fresh context.
                    // The loop left several of them on per-row contexts that are now disposed, and
                    // some of them were never set before this point.
                    var nordemexContext = GetNORDEMEXDbContext();
                    productDetailRepository = new ProductDetailRepository(nordemexContext);
                    groupRepository = new GroupRepository(nordemexContext);
                    subgroupRepository = new SubGroupRepository(nordemexContext);
                    typeofgoodsRepository = new TypeofGoodsRepository(nordemexContext);
                    brandRepository = new BrandRepository(nordemexContext);
                    urlLookupRepository = new UrlLookupRepository(nordemexContext);
                    groupFilterTypeRepository = new GroupFilterTypeRepository(nordemexContext);
                    customerTypeRepository = new CustomerTypeRepository(nordemexContext);
                    ecommerceControlRepository = new ECommerceControlRepository(nordemexContext);
                    systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);
                    languageDescriptionRepository = new LanguageDescriptionRepository(nordemexContext);
                    languageRepository = new LanguageRepository(nordemexContext);
                    groupSortOrderRepository = new GroupSortOrderRepository(nordemexContext);
                    subGroupSortOrderRepository = new SubGroupSortOrderRepository(nordemexContext);
                    productLinkRepository = new ProductLinkRepository(nordemexContext);
                    productBuildOptionRepository = new ProductBuildOptionRepository(nordemexContext);
                    seoDetailsRepository = new SEODetailsRepository(nordemexContext);

                    // We will need to update the json file.
                    if (GetVisibilityGroup(systemConfigurationRepository))
                    {
                        // The JSON rebuild depends only on the visibility-group setting. It runs
                        // whether or not any product changed and whether or not the run succeeded.
                        UpdateJsonSave save = new UpdateJsonSave(ECommerceConnectionString);
                        save.DeleteAndUpdateJson(productDetailRepository, groupRepository,
                        groupSortOrderRepository, subgroupRepository,
                        subGroupSortOrderRepository, typeofgoodsRepository, brandRepository,
                        urlLookupRepository, groupFilterTypeRepository, customerTypeRepository, languageDescriptionRepository, languageRepository, productLinkRepository, productBuildOptionRepository, systemConfigurationRepository,
                        seoDetailsRepository);
                    }

                    //Write summary message - START
                    string summaryMessage = string.Empty;
                    // The summary is appended to MessageLog before the closing hint is added. The
                    // hint about data exchange records therefore appears only in SummaryMessage,
                    // not in Message.
                    summaryMessage += "------ Summary -------<br>";
                    summaryMessage += "<b style='color: green;'>Number of new products imported :" + newProductsCount.ToString() + "</b><br>";
                    summaryMessage += "<b style='color: green;'>Number of products updated :" + updatedProductsCount.ToString() + "</b><br>";
                    summaryMessage += "<b style='color: red;'>Number of products failed to be imported :" + failedProductsCount.ToString() + "</b><br>";
                    MessageLog.AppendLine(summaryMessage);
                    summaryMessage += "Please check data exchange records for more details.<br>";
                    retObj.SummaryMessage = summaryMessage;
                    //Write summary message - END

                    //Update Data Exchange and System Parameter - START
                    CommonUtils commonUtils = GetCommonUtils();
                    // The request is serialized whenever it was built, and the reply only when one
                    // was received. Otherwise replyXml keeps the SOAP fault text, or stays empty
                    // after other failures.
                    if (sageGetProductsType != null)
                    {
                        processXml = commonUtils.ObjectToXmlString(sageGetProductsType);
                    }
                    if (sageGetProductsResponseType != null)
                    {
                        replyXml = commonUtils.ObjectToXmlString(sageGetProductsResponseType);
                    }

                    try
                    {
                        // Deleted is set to 0 on every run. Only the added, updated and failed
                        // counts come from the loop.
                        dataExchange.Added = newProductsCount;
                        dataExchange.Updated = updatedProductsCount;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = failedProductsCount;

                        string messageLog = MessageLog.ToString();

                        // The outcome, both timestamps, both XML strings and the exchange record
                        // go to CommonUtils together, with the message text passed by reference.
                        // When the text comes back altered, the returned text is appended to
                        // MessageLog and logged as an error.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess,
                            serviceConfiguration, processXml, replyXml,
                            sageGetProductsDateTime, lastSageGetProductsDateTime, dataExchange, ref messageLog,
                            dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                        if (MessageLog.ToString() != messageLog)
                        {
                            MessageLog.AppendLine(messageLog);
                            logger.Error(messageLog);
                        }
                    }
                    catch (System.Data.Entity.Core.EntityException ex)
                    {
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                        retObj.Success = false;
                    }
                    //Update Data Exchange and System Parameter - END

                    retObj.Success = bSuccess;
                    // Message is copied before MessageLog is cleared. The caller keeps the text,
                    // while the shared log starts empty for the next call.
                    retObj.Message = MessageLog.ToString();
                    MessageLog.Clear();
                }
            }

            // Both the disabled-configuration path and the full import path return here. The
            // not-due and still-running checks return earlier, without running the finally block.
            return retObj;
        }

        /// <summary>
        /// Maps one row through FillInBasicProductDetailInformation. When mapping produced
        /// messages, it wraps them in red HTML for MessageLog and logs them. msgLog still holds the
        /// text afterwards, but ImportProducts does not report it again.
        /// </summary>
        private bool FillProductDetails(ManagementProductDetail productDetail, Sage1000v3.ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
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
        /// Copies one Sage row into productDetail, picking defaults for blank fields and looking up
        /// or creating colour, size and configuration rows through the current repositories. It
        /// returns false when the tax code cannot be resolved, the product name is empty, the
        /// generic code is null, or an exception occurs. A missing packaging group is reported
        /// without failing the row.
        /// </summary>
        private bool FillInBasicProductDetailInformation(ManagementProductDetail productDetail,
         Sage1000v3.ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
        {
            bool bSuccess = true;
            // msgLog is reset so messages from an earlier row never carry into this one. Callers
            // read it after the call returns.
            msgLog = "";

            //Start - Header Information
            try
            {
                // The code is set before any optional field. ImportProducts calls this only for
                // rows with a non-empty code, so this Trim never meets null on that path.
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

                // Tax codes are matched by converting both the third system configuration column
                // and the row's tax rate to decimal. For example, "20" and "20.00" both become 20
                // and match. A non-numeric value on either side throws, and the inner catch turns
                // that into a failed row with the exception text in msgLog.
                if (!string.IsNullOrEmpty(sageProductDetail.TaxRate))
                {
                    try
                    {
                        var productDetailTaxCodeLookup = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => !string.IsNullOrEmpty(s.SystemConfigColumn3.Trim()) && Convert.ToDecimal(s.SystemConfigColumn3.Trim().ToUpper())
                        == Convert.ToDecimal(sageProductDetail.TaxRate.Trim().ToUpper()));
                        if (productDetailTaxCodeLookup != null)
                            productDetail.ProductDetailTaxCodeLookupId = productDetailTaxCodeLookup.Id;
                        else
                        {
                            msgLog += "Taxcode for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
                            bSuccess = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        msgLog += "Error parsing Taxcode for Taxrate: " + sageProductDetail.TaxRate + " for product : " + sageProductDetail.EcommerceProductCode + "</br>";
                        msgLog += ex.ToString();
                        bSuccess = false;
                    }
                }
                else
                {
                    // A blank tax rate falls back to the code whose second column reads ZERO
                    // RATED. Without such a code, the row fails.
                    var productDetailTaxCodeLookup = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");

                    if (productDetailTaxCodeLookup != null)
                        productDetail.ProductDetailTaxCodeLookupId = productDetailTaxCodeLookup.Id;
                    else
                    {
                        msgLog += "Default Taxcode ZERO RATED for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
                        bSuccess = false;
                    }
                }
                // Every product mapped here gets type N. The for-sale flag defaults to N when
                // CanBeSold is blank, while the generic-default and active flags are copied as
                // received, even when null.
                productDetail.ProductType = "N";

                if (!string.IsNullOrEmpty(sageProductDetail.CanBeSold))
                    productDetail.ProductDetailAvailableForSaleFlag = sageProductDetail.CanBeSold.Trim();
                else
                    productDetail.ProductDetailAvailableForSaleFlag = "N";

                productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;
                productDetail.ProductDetailActiveFlag = sageProductDetail.ProductActive;
                // The back-office flag is always Y, both timestamps are set to the current time,
                // and IsOnPromotion is always true for products mapped here.
                productDetail.ProductDetailBOExistsFlag = "Y";
                productDetail.DateTimeStamp = DateTime.Now;
                productDetail.CreationDate = DateTime.Now;
                productDetail.IsOnPromotion = true;

                // A designer value pack code is resolved to the id of an existing product with
                // that code, compared trimmed and case-insensitively. An unknown or blank code
                // gives DvpId 0 and does not fail the row.
                if (!string.IsNullOrEmpty(sageProductDetail.DesignerValuePackCode))
                {
                    ProductDetail dvp = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.Trim().ToUpper() == sageProductDetail.DesignerValuePackCode.Trim().ToUpper());
                    if (dvp != null)
                    {
                        productDetail.DvpId = dvp.Id;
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

                // Colour names are cut to 20 characters and matched case-insensitively. A missing
                // colour is created and saved at once through the per-row context, then read back
                // to get its id, and it is committed only with the product's transaction. A blank
                // colour takes the N/A colour if one exists; otherwise Colour stays unset.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductColour))
                {
                    sageProductDetail.ProductColour = sageProductDetail.ProductColour.Substring(0, (sageProductDetail.ProductColour.Length < 20 ? sageProductDetail.ProductColour.Length : 20));
                    productDetail.Colour = colourRepository.Query.FirstOrDefault(a => a.ColourName.ToUpper() == sageProductDetail.ProductColour.ToUpper());
                    if (productDetail.Colour == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.ProductColour))
                        {
                            Colour colour = new Colour
                            {
                                ColorCode = null,
                                ColourName = sageProductDetail.ProductColour,
                                DateTimeStamp = System.DateTime.Now,
                            };
                            colourRepository.Add(colour);
                            colourRepository.SaveChanges();

                            productDetail.Colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == sageProductDetail.ProductColour.ToUpper());
                        }
                    }
                }
                else
                {
                    Colour defaultValue = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
                    if (defaultValue != null)
                    {
                        productDetail.Colour = defaultValue;
                    }
                }

                // Sizes follow the colour pattern, but new ones are stored upper-cased in both
                // code and description. For example, a row with size "xl" creates code XL, which
                // the case-insensitive lookup then finds for later rows.
                if (!string.IsNullOrEmpty(sageProductDetail.Size))
                {
                    sageProductDetail.Size = sageProductDetail.Size.Substring(0, (sageProductDetail.Size.Length < 20 ? sageProductDetail.Size.Length : 20));
                    productDetail.Size = sizeRepository.Query.FirstOrDefault(a => a.SizeCode.ToUpper() == sageProductDetail.Size.ToUpper());

                    if (productDetail.Size == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.Size))
                        {
                            Size size = new Size
                            {
                                DateTimeStamp = DateTime.Now,
                                SizeCode = sageProductDetail.Size.ToUpper(),
                                SizeDesc = sageProductDetail.Size.ToUpper(),
                            };
                            sizeRepository.Add(size);
                            sizeRepository.SaveChanges();

                            productDetail.Size = sizeRepository.Query.FirstOrDefault(a => a.SizeCode.ToUpper() == sageProductDetail.Size.ToUpper());
                        }
                    }
                }
                else
                {
                    Size defaultValue = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.ToUpper() == "N/A");
                    if (defaultValue != null)
                    {
                        productDetail.Size = defaultValue;
                    }
                }

                // Configurations are looked up and created like colours, but without truncation,
                // and new ones keep the text's original case.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
                {
                    productDetail.Configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == sageProductDetail.ProductConfig.ToUpper());
                    if (productDetail.Configuration == null)
                    {
                        if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
                        {
                            var configuration = new Domain.Entities.ConfigurationOption
                            {
                                ConfigurationDesc = sageProductDetail.ProductConfig,
                                DateTimeStamp = System.DateTime.Now,
                            };
                            configurationOptionRepository.Add(configuration);
                            configurationOptionRepository.SaveChanges();
                            productDetail.Configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == sageProductDetail.ProductConfig.ToUpper());
                        }
                    }
                }
                else
                {
                    ConfigurationOption defaultValue = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
                    if (defaultValue != null)
                    {
                        productDetail.Configuration = defaultValue;
                    }
                }

                // Size grouping always takes the N/A row when one exists. No field of the Sage row
                // selects a different grouping.
                SizeGrouping defaultSizeGrouping = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
                if (defaultSizeGrouping != null)
                {
                    productDetail.SizeGrouping = defaultSizeGrouping;
                }

                // Volume
                decimal tempVol;
                // TryParse leaves 0 when the text is not a number, so "abc" gives 0. The parsed
                // values are used only when the text is non-empty; a blank field is replaced by 1
                // further down.
                decimal.TryParse(sageProductDetail.Volume, out tempVol);

                decimal productHeight;
                decimal productWidth;
                decimal productLength;
                decimal.TryParse(sageProductDetail.Height, out productHeight);
                decimal.TryParse(sageProductDetail.Width, out productWidth);
                decimal.TryParse(sageProductDetail.Length, out productLength);


                // The first e-commerce control row supplies the unit defaults. If no such row
                // exists and any unit field is blank, the dereference throws and the general catch
                // fails the row.
                var eCommerceControl = ecommerceControlRepository.Query.FirstOrDefault();

                if (!string.IsNullOrEmpty(sageProductDetail.SaleUnit))
                {
                    productDetail.SaleUnit = sageProductDetail.SaleUnit;
                }
                else
                {
                    productDetail.SaleUnit = "EA";
                }

                // Case size and weight are read from filter values 3 and 6, which are also added
                // as filter items below when their types are set. A blank value gives 1, and
                // unparsable text gives 0; for example, a case size of "box" becomes 0.
                if (!string.IsNullOrEmpty(sageProductDetail.Filter3Value))
                {
                    int caseSize;
                    int.TryParse(sageProductDetail.Filter3Value, out caseSize);
                    productDetail.CaseSize = caseSize; // case size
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

                if (!string.IsNullOrEmpty(sageProductDetail.Filter6Value))
                {
                    decimal productWeight;
                    decimal.TryParse(sageProductDetail.Filter6Value, out productWeight);
                    productDetail.Weight = productWeight;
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
                    productDetail.Volume = tempVol;
                }
                else
                {
                    productDetail.Volume = 1;
                }

                // Height, width and length all fall back to the control row's volume unit when
                // their own unit is blank, and each blank measurement becomes 1.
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
                    productDetail.Height = productHeight;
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
                    productDetail.Width = productWidth;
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
                    productDetail.Length = productLength;
                }
                else
                {
                    productDetail.Length = 1;
                }


                // get other standard fields, NOT in product detail
                if (!string.IsNullOrEmpty(sageProductDetail.Brand))
                {
                    productDetail.BrandName = sageProductDetail.Brand.Trim();
                }
                else
                {
                    productDetail.BrandName = "NOBRAND";
                }

                // A blank brand, group or subgroup becomes NOBRAND, NOGROUP or N/A. These names
                // are passed on for SaveProductDetails to resolve.
                if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductGroup))
                    productDetail.ProductGroup = sageProductDetail.EcommerceProductGroup.Trim();
                else
                {
                    productDetail.ProductGroup = "NOGROUP";
                }

                if (!string.IsNullOrEmpty(sageProductDetail.SubGroup))
                    productDetail.SubGroup = sageProductDetail.SubGroup.Trim();
                else
                    productDetail.SubGroup = "N/A";

                // Prices stay as trimmed strings, with "0" when blank. No numeric check happens
                // here, so non-numeric text passes through unchanged.
                if (!string.IsNullOrEmpty(sageProductDetail.Rrp))
                    productDetail.RRPrice = sageProductDetail.Rrp.Trim();
                else
                    productDetail.RRPrice = "0";

                if (!string.IsNullOrEmpty(sageProductDetail.CostPrice))
                    productDetail.CostPrice = sageProductDetail.CostPrice.Trim();
                else
                    productDetail.CostPrice = "0";

                if (!string.IsNullOrEmpty(sageProductDetail.BasePrice))
                    productDetail.BasePrice = sageProductDetail.BasePrice.Trim();
                else
                    productDetail.BasePrice = "0";

                // The trimmed type of goods replaces the untrimmed value assigned earlier, with
                // NOTYPE when blank.
                if (!string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
                    productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods.Trim();
                else
                    productDetail.TypeOfGoods = "NOTYPE";


                if (!string.IsNullOrEmpty(sageProductDetail.WebDescription))
                    productDetail.WebDescription = sageProductDetail.WebDescription.Trim();

                // A blank product name fails the row, but mapping carries on. Every failing check
                // is therefore reported in the same msgLog.
                if (!string.IsNullOrEmpty(sageProductDetail.ProductName))
                    productDetail.ProductName = sageProductDetail.ProductName.Trim();
                else
                {
                    bSuccess = false;
                    msgLog += "ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
                    logger.Error("ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
                }
                ProductGeneric productGeneric;
                // Only a null generic code fails the row; an empty string still builds a
                // ProductGeneric with an empty code. The object is new and not yet stored, and it
                // is handed to the save along with the product.
                if (sageProductDetail.GenericProduct == null)
                {
                    bSuccess = false;
                    msgLog += "Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
                    logger.Error("Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
                }
                else
                {
                    productGeneric = new ProductGeneric
                    {
                        DateTimeStamp = DateTime.Now,
                        ProductGenericCode = sageProductDetail.GenericProduct,
                        ProductGenericDescription = sageProductDetail.GenericDescription,
                        ProductGenericName = sageProductDetail.GenericName
                    };
                    productDetail.ProductGeneric = productGeneric;
                }

                // Meta fields, GTIN and the text fields are copied as received, nulls included,
                // with TextField5 going into Style. The additional group and type fields map one
                // to one.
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
                // Config becomes 0 when the text is missing or is not an integer.
                int config = 0;
                int.TryParse(sageProductDetail.Config, out config);
                productDetail.Config = config;
                productDetail.Currency = sageProductDetail.Currency;
                productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;

                // Filter items are built from up to twelve type/value pairs, in order from 1 to
                // 12. A pair is included only when both parts are non-empty, and both are trimmed.
                // For example, a type with a blank value is skipped entirely.
                var filterItems = new List<Management.CommonClasses.FilterItems>();

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType1) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter1Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType1.Trim(),
                        Value = sageProductDetail.Filter1Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType2) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter2Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType2.Trim(),
                        Value = sageProductDetail.Filter2Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType3) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter3Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType3.Trim(),
                        Value = sageProductDetail.Filter3Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType4) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter4Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType4.Trim(),
                        Value = sageProductDetail.Filter4Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType5) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter5Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType5.Trim(),
                        Value = sageProductDetail.Filter5Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType6) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter6Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType6.Trim(),
                        Value = sageProductDetail.Filter6Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType7) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter7Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType7.Trim(),
                        Value = sageProductDetail.Filter7Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType8) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter8Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType8.Trim(),
                        Value = sageProductDetail.Filter8Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType9) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter9Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType9.Trim(),
                        Value = sageProductDetail.Filter9Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType10) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter10Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType10.Trim(),
                        Value = sageProductDetail.Filter10Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType11) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter11Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType11.Trim(),
                        Value = sageProductDetail.Filter11Value.Trim()
                    });
                }

                if (!string.IsNullOrEmpty(sageProductDetail.FilterType12) &&
                    !string.IsNullOrEmpty(sageProductDetail.Filter12Value))
                {
                    filterItems.Add(new Management.CommonClasses.FilterItems
                    {
                        Type = sageProductDetail.FilterType12.Trim(),
                        Value = sageProductDetail.Filter12Value.Trim()
                    });
                }
                productDetail.FilterItems = filterItems;

                // Visibility values are set only when non-empty, so blank ones leave whatever
                // ManagementProductDetail starts with.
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

                // The packaging group whose description reads "no packaging", compared lower-cased
                // and trimmed, is used for every product. Without it, PackagingId becomes 0 and a
                // message is added, but bSuccess is left unchanged.
                var defaultPackagingGroup = packagingGroupRepository.Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == "no packaging");
                if (defaultPackagingGroup != null)
                {
                    productDetail.PackagingId = defaultPackagingGroup.Id;
                }
                else
                {
                    msgLog += "No PackagingId found for Product : " + sageProductDetail.EcommerceProductCode;
                    productDetail.PackagingId = 0;
                }
                // Returning inside the try block keeps the outcome of the checks above. The catch
                // blocks below set false and fall through to the final return.
                return bSuccess;
            }
            catch (System.Data.Entity.Core.EntityException ex)
            {
                // Entity data layer exceptions and all other exceptions are reported with
                // different prefixes, and both fail the row.
                bSuccess = false;
                msgLog += "Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex;
                logger.Error("Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex);
            }
            catch (Exception ex)
            {
                bSuccess = false;
                msgLog += "Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex;
                logger.Error("Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + ex);
            }
            //End - Header Information

            return bSuccess;
        }
    }
}
