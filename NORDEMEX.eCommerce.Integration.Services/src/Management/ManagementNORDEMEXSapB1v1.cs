/*
 * Wraps two calls to the SAP Business One web service and declares two plain product-row data
 * classes. CheckItemsExits joins part numbers into one quoted, comma-separated string and sends it
 * to the item-existence test. It keeps the returned rows in ExistingItemRows and logs the call as
 * a DataExchange record that starts as Processing and ends as Processed or Failed. Its finally
 * block reopens every repository on a fresh context and hands the request and response XML to
 * UpdateSystemConfigurationAndDataExchange. GetEndUserID asks the same service for the end-user ID
 * and returns the first row's value, or an empty string on any failure.
 */
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using log4net;
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Validation;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Text;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Pairs a list of product rows with one default row. The constructor creates both, so a new
    /// instance never has a null list or a null default item.
    /// </summary>
    public class MFStockSearchResult
    {
        public MFStockSearchResult()
        {
            GenericItems = new List<TradePlaceRequestedProductItems>();
            GenericDefaultProductItem = new TradePlaceRequestedProductItems();
        }
        public IList<TradePlaceRequestedProductItems> GenericItems { get; set; }
        public TradePlaceRequestedProductItems GenericDefaultProductItem { get; set; }

    }

    /// <summary>
    /// One flat product row holding identity, flags, dimensions with their units, classification,
    /// packaging and prices. The flag members are strings, not booleans, so callers compare text
    /// values.
    /// </summary>
    public class TradePlaceRequestedProductItems
    {
        public int ProductDetailId { get; set; }
        public int ProductGenericId { get; set; }
        public string BrandName { get; set; }
        public int DefaultMediaId { get; set; }
        public string ProductDetailActiveFlag { get; set; }
        public string ProductDetailAvailableForSaleFlag { get; set; }
        public string ProductDetailGenericDefaultFlag { get; set; }
        public string ProductDetailStockAvailableFlag { get; set; }
        public string ProductDetailCode { get; set; }
        public string ProductDetailSKUCode { get; set; }
        public string ProductDetailName { get; set; }
        public string ProductDetailDescription { get; set; }
        public string ProductGenericCode { get; set; }
        public string ProductGenericName { get; set; }
        public string ProductGenericDescription { get; set; }
        public string ProductImageAlt { get; set; }
        public string ProductImageTitle { get; set; }
        public bool IsOnPromotion { get; set; }
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public decimal Length { get; set; }
        public decimal Weight { get; set; }
        public string HeightUnit { get; set; }
        public string WidthUnit { get; set; }
        public string LengthUnit { get; set; }
        public string WeightUnit { get; set; }
        public string TextField1 { get; set; }
        public string TextField2 { get; set; }
        public string Style { get; set; }
        public string MainPart { get; set; }
        public string BuyToOrder { get; set; }
        public string ProductType { get; set; }
        public string GtinNumber { get; set; }
        public string ColourName { get; set; }
        public string ColorCode { get; set; }
        public string SizeCode { get; set; }
        public int SizeSortOrder { get; set; }
        public string ConfigurationDesc { get; set; }
        public string TypeofGoodsName { get; set; }
        public string GroupName { get; set; }
        public string SubGroupName { get; set; }
        public DateTime DateTimeStamp { get; set; }
        public DateTime CreationDate { get; set; }
        public string SEOTitle { get; set; }
        public string PackagingDesc { get; set; }
        public int PackagingNoOfItems { get; set; }
        public int ProductBOAnalysisCode9Id { get; set; }
        public string ProductBOCode { get; set; }
        public decimal InitialPriceExVat { get; set; }
        public decimal SalesPriceExVat { get; set; }
        public decimal SalesPriceIncVat { get; set; }
        public decimal PriceListPriceExVat { get; set; }
        public decimal PriceListPriceIncVat { get; set; }
        public decimal RRPIncVat { get; set; }
        public string HasPricePromotion { get; set; }
        public decimal PORPercentage { get; set; }
        public string SpecialPriceFound { get; set; }
        public string Material { get; set; }
        public string MaterialQualifier { get; set; }
        public int RequestedQuantity { get; set; }
        public string SellerCode { get; set; }
    }
    #region CheckItemsExits Interface

    /// <summary>
    /// Runs the SAP item-existence check and keeps a DataExchange audit trail for each attempt.
    /// Each call to CheckItemsExits writes a DataExchange record unless the service configuration
    /// is disabled.
    /// </summary>
    public class CheckItemsExistsNORDEMEXSapB1v1 : ManagementBase
    {
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Set only when the service returns a non-null reply. A failed call leaves it unchanged,
        /// so after a failure it can still hold rows from an earlier call on the same instance.
        /// </summary>
        public TestItemExistsResponseTypeRow[] ExistingItemRows { get; set; }

        /// <summary>
        /// The logger is keyed by the declaring type, so log entries carry this class name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// All five repositories share one context from GetNORDEMEXDbContext, so one SaveChanges
        /// call commits changes tracked by any of them.
        /// </summary>
        public CheckItemsExistsNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
        }


        /// <summary>
        /// Wrapper for the CheckItems API
        /// </summary>
        public Helpers.Response CheckItemsExits(List<ProductBuildOrderLine> productBuildOrderLines, int orderId, string configurePartNo = "")
        {
            // The method sets apiResponse.Success from isIntegrationSuccess in the finally block.
            // Only a non-null service reply makes that flag true. The message text builds up
            // across the try, catch and finally steps and ends up in apiResponse.Message.
            string strPartNo = "";
            Helpers.Response apiResponse = new Helpers.Response();
            apiResponse.Success = false;
            TestItemExistsType testItemExistsType = null;
            TestItemExistsResponseType testItemExistsRespType = null;
            StringBuilder messageBuilder = new StringBuilder();
            DataExchange dataExchange = null;
            // Placeholder value, replaced by the configuration's LatestServiceUpdateDateTimeStamp
            // once the try block starts. It is passed to the update helper in the finally block.
            DateTime indentServiceTimeStamp = new DateTime(1900, 1, 1);
            bool isIntegrationSuccess = false;
            string strResponse = string.Empty;
            string strRequest = string.Empty;
            messageBuilder.Clear();
            //Check whether the service is enabled
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "CheckItemsExist");
            // A missing or disabled configuration counts as success. The method returns before any
            // DataExchange record is created or the service is called.
            if (serviceConfiguration == null)
            {
                apiResponse.Success = true;
                logger.Info("CheckItemsExist Not Enabled. Please check service configuration.");
                messageBuilder.AppendLine("CheckItemsExist Not Enabled. Please check service configuration.</br>");
                apiResponse.Message = messageBuilder.ToString();
                return apiResponse;
            }
            try
            {
                CommonUtils commonUtil = GetCommonUtils();

                //Make ServiceStartDate from latest service update datetimestamp
                indentServiceTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                //Add DataExchange Object to the Database
                dataExchange = new DataExchange();
                // InitializeDataExchange fills in default values first. The assignments that
                // follow overwrite its status, attempt count and timestamp.
                GetCommonUtils().InitializeDataExchange(dataExchange, "CheckItemsExist", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Processing;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                // SkuCode and OrderId are set only when a part number or a positive order id is
                // passed. Otherwise they keep whatever the initializer set.
                if (!string.IsNullOrEmpty(configurePartNo))
                    dataExchange.SkuCode = configurePartNo;
                if (orderId > 0)
                    dataExchange.OrderId = orderId;
                // The record is saved before the remote call, so a Processing record exists even
                // if the call or a later step throws.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation nordemexSapB1ServiceRef = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexSapB1WebService = null;
                nordemexSapB1WebService = nordemexSapB1ServiceRef.GetNORDEMEXServiceReference();
                if (nordemexSapB1WebService != null)
                {
                    // A non-empty configurePartNo takes precedence, and productBuildOrderLines is
                    // then ignored.
                    if (!string.IsNullOrEmpty(configurePartNo))
                    {
                        // Each single quote is doubled inside quotes, so A'B becomes 'A''B'.
                        strPartNo = "'" + configurePartNo.Replace("'", "''") + "'";
                    }
                    else
                    {
                        // Builds a comma-separated list. For lines X1 and X2 the result is
                        // 'X1','X2'. A null ConfiguredPartNo gives an empty literal ''. An empty
                        // list leaves strPartNo as an empty string, and that is still sent to the
                        // service.
                        bool blnFirst = true;
                        foreach (ProductBuildOrderLine output in productBuildOrderLines)
                        {
                            if (blnFirst)
                            {
                                strPartNo = "'" + output.ConfiguredPartNo?.Replace("'", "''") + "'";
                                blnFirst = false;
                            }
                            else
                            {
                                strPartNo = strPartNo + ",'" + output.ConfiguredPartNo?.Replace("'", "''") + "'";
                            }
                        }
                    }

                    //Call the API Service Method
                    try
                    {
                        // The company code comes from system configuration through GetCompanyCode
                        // on the same repository used elsewhere in this class.
                        testItemExistsType = new TestItemExistsType()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemString = strPartNo
                        };
                        testItemExistsRespType = nordemexSapB1WebService.ODSUKTestItemExists(testItemExistsType);
                    }
                    catch (System.ServiceModel.FaultException exsales)
                    {
                        // SOAP faults are caught before the general handler. Only this branch
                        // fills strResponse, with the fault message and reason. A serialized
                        // response can replace that text in the finally block only when a reply
                        // exists, and a fault means there is no reply.
                        messageBuilder.AppendLine("<b style='color: red;'> CheckItemExists SOAP Message Error : " + exsales.Message + "</b></br>");
                        messageBuilder.AppendLine("<b style='color: red;'> CheckItemExists SOAP Message Reason : " + exsales.Reason?.ToString() + "</b></br>");
                        logger.Error("CheckItemExists SOAP Message Error : " + exsales.Message);
                        logger.Error("CheckItemExists SOAP Message Reason : " + exsales.Reason?.ToString());
                        strResponse = "SOAP Error Message : "+ exsales.Message + " , SOAP Error Reason : " + exsales.Reason?.ToString();
                        isIntegrationSuccess = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Non-fault exceptions leave strResponse empty. The full exception text,
                        // including its stack trace, goes into the HTML message and the log.
                        messageBuilder.AppendLine("<b style='color: red;'>Failed CheckItemExists request. Exception Error : " + ex + "</b><br>");
                        logger.Error("Failed CheckItemExists request. Exception Error : " + ex);
                        isIntegrationSuccess = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }

                    // This is the only place that sets isIntegrationSuccess to true. A call that
                    // returns null without throwing leaves the status Processing and the flag
                    // false.
                    if (testItemExistsRespType != null)
                    {
                        apiResponse.Success = true;
                        ExistingItemRows = testItemExistsRespType.TestItemExistsResult;
                        isIntegrationSuccess = true;
                        dataExchange.Status = DataExchangeStatusType.Processed;
                    }
                }
                else
                {
                    // No client could be obtained, so no request object is built and strRequest
                    // stays empty.
                    isIntegrationSuccess = false;
                    dataExchange.Status = DataExchangeStatusType.Failed;
                    messageBuilder.AppendLine("<b style='color: red;'> CheckItemExists Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("CheckItemExists Failed to get the nordemex Service Reference. Please contact the administrator.");
                }
            }
            catch (System.Exception ex)
            {
                isIntegrationSuccess = false;
                dataExchange.Status = DataExchangeStatusType.Failed;
                messageBuilder.AppendLine("CheckItemExists <b style='color: red;'> " + ex + "</b><br>");
                logger.Error("CheckItemExists Exception : ", ex);
            }
            finally
            {
                #region Save dataExchangeLogs
                //Always get a new instance of the context.
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                systemConfigurationRepository = new SystemConfigurationRepository(context);

                //Prepare intermediate objects for the update
                CommonUtils commonUtils = GetCommonUtils();
                // Each object is serialized only if it was created. Without a reply, strResponse
                // keeps the fault text or stays empty.
                if (testItemExistsType != null)
                {
                    strRequest = commonUtils.ObjectToXmlString(testItemExistsType);
                }
                if (testItemExistsRespType != null)
                {
                    strResponse = commonUtils.ObjectToXmlString(testItemExistsRespType);
                }
                try
                {
                    // The check changes no data, so all four counters are recorded as zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;

                    string strResultStatus = messageBuilder.ToString();
                    // The helper receives "Success" or "Failure" by ref and may rewrite it. The
                    // result is added to the message only if it differs from the text already
                    // built.
                    if (isIntegrationSuccess)
                    {
                        strResultStatus = "Success";
                    }
                    else
                    {
                        strResultStatus = "Failure";
                    }

                    //Call Update Functionality
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isIntegrationSuccess, serviceConfiguration, strRequest, strResponse, startDate, indentServiceTimeStamp,
                        dataExchange, ref strResultStatus, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository,
                        systemConfigurationRepository, true);
                    if (messageBuilder.ToString() != strResultStatus)
                        messageBuilder.AppendLine(strResultStatus);
                }
                catch (EntityException exp)
                {
                    logger.Error("Database operation failed : " + exp);
                    messageBuilder.AppendLine("<b style='color: red;'>Database operation failed : " + exp + "</b></br>");
                    apiResponse.Success = false;
                }
                // This assignment runs after the catch, so the final Success always equals
                // isIntegrationSuccess.
                apiResponse.Success = isIntegrationSuccess;
                apiResponse.Message = messageBuilder.ToString();
                // The builder is cleared only after its text has been copied into
                // apiResponse.Message.
                messageBuilder.Clear();
                #endregion save dataExchangeLogs

            }
            return apiResponse;
        }
    }
    #endregion
    #region Get Enduser
    /// <summary>
    /// Fetches the SAP end-user ID for the configured company and uses only system configuration,
    /// not the DataExchange audit trail.
    /// </summary>
    class GetEndUserIDManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public GetEndUserIDManagementNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(context);
        }

        /// <summary>
        /// Never throws. Every failure is logged and ends in an empty string, so callers must treat
        /// an empty string as "not available".
        /// </summary>
        public string GetEndUserID()
        {
            GetEndUserIDType getEndUserIDType = null;
            GetEndUserIDResponseType getEndUserIDResponseType = null;

            try
            {
                NORDEMEXSapB1v1ServiceIntegation nordemexSapB1ServiceRef = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexSapB1WebService = null;
                nordemexSapB1WebService = nordemexSapB1ServiceRef.GetNORDEMEXServiceReference();
                if (nordemexSapB1WebService != null)
                {
                    //Call the API Service Method
                    try
                    {
                        // The request carries only the company code.
                        getEndUserIDType = new GetEndUserIDType()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };
                        getEndUserIDResponseType = nordemexSapB1WebService.ODSUKGetEndUserID(getEndUserIDType);
                    }
                    catch (System.ServiceModel.FaultException exsales)
                    {
                        // Faults are only logged. The reply stays null, so the null-reply branch
                        // below logs a second error for the same failure.
                        logger.Error("GetEndUserID SOAP Message Error : " + exsales.Message);
                        logger.Error("GetEndUserID SOAP Message Reason : " + exsales.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("GetEndUserID Failed GetEndUserID request. Exception Error : " + ex);
                    }

                    if (getEndUserIDResponseType != null)
                    {
                        GetEndUserIDResponseTypeRow[] getEndUserIDResponseTypeRowsArray = getEndUserIDResponseType.GetEndUserIDResult;
                        // Only the first row's EndUserID is used. A null or empty array falls
                        // through to the empty-string return without logging.
                        if (getEndUserIDResponseTypeRowsArray != null && getEndUserIDResponseTypeRowsArray.ToArray().Any())
                            return getEndUserIDResponseTypeRowsArray[0].EndUserID;
                    }
                    else
                    {
                        logger.Error("GetEndUserID Failed GetEndUserID request. Reply is null");
                    }
                }
                else
                {
                    logger.Error("GetEndUserID Failed to get the nordemex Service Reference. Please contact the administrator.");
                }
            }
            catch (System.Exception ex)
            {
                logger.Error("GetEndUserID Exception : ", ex);
            }
            // Reached on every path that does not return a first row, including a missing client
            // and any caught exception.
            return "";
        }
    }


    #endregion
}
