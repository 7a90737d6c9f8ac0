/*
 * Asks the SAP B1 service for the preferred vendors of the option codes of one configured product
 * build line and keeps the returned rows in PreferredVendorRows for the caller. Each call is
 * recorded as a DataExchange that may carry the configured part number and order id, and is saved
 * as Pending before the SOAP request. The option codes are joined into one comma-separated item
 * string. A reply counts as a success only when it holds at least one row. The finally block
 * always serialises the request and reply and saves the outcome through
 * CommonUtils.UpdateSystemConfigurationAndDataExchange on freshly built repositories.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System;
using System.Text;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class GetItemPreferredVendorNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }


        /// <summary>
        /// Backing field for PreferredVendorRows; it is assigned only when a reply has at least one
        /// row, so after a failed call it still holds the rows of an earlier call on the same
        /// instance.
        /// </summary>
        GetPreferredVendorResponseTypeRow[] m_PreferredVendorRows;
        public GetPreferredVendorResponseTypeRow[] PreferredVendorRows
        {
            get { return m_PreferredVendorRows; }
            set { m_PreferredVendorRows = value; }
        }

        /// <summary>
        /// The five repositories share one context here; the finally block of GetPreferredVendor
        /// replaces them with repositories on a new context.
        /// </summary>
        public GetItemPreferredVendorNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext() as NORDEMEXDbContext;
            dataExchangeRepository = new DataExchangeRepository(_dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(_dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(_dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(_dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);
        }

        /// <summary>
        /// orderId is stored on the exchange only when it is positive, and the Options of
        /// productBuildConfigurations supply the item codes that are sent.
        /// </summary>
        public Response GetPreferredVendor(CommonClasses.ProductBuildOrderLine productBuildConfigurations, int orderId)
        {
            string sItemNames = "";

            Response resp = new Response();
            resp.Success = false;

            GetPreferredVendorType OrderHeaderTypeParam = null;
            GetPreferredVendorResponseType replyGetPreferredVendor = null;

            // A local builder, so the log starts empty on every call and nothing carries over
            // between calls, unlike the shared log used by ImportProductCustPartNo.
            StringBuilder MessageLog = new StringBuilder();
            DataExchange dataExchange = null;
            DateTime ServiceConfigurationUpdate = new DateTime(1900, 01, 01);

            bool bProceed = false;
            string strAck = string.Empty;
            string strMsg = string.Empty;

            MessageLog.Clear();

            // Unlike ImportProductCustPartNo there is no schedule check and no pending-run check,
            // so every call runs as long as an enabled configuration matches.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "GetPreferredVendor");
            if (serviceConfiguration == null)
            {
                resp.Success = true;
                logger.Info("GetPreferredVendor Not Enabled. Please check service configuration.");
                MessageLog.AppendLine($"GetPreferredVendor Not Enabled. Please check service configuration.</br>");
                resp.Message = MessageLog.ToString();
                return resp;
            }

            try
            {
                CommonUtils commonUtils = GetCommonUtils();

                ServiceConfigurationUpdate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                dataExchange = new DataExchange();

                // The fields assigned after this call take their values here whatever the
                // initializer set them to.
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetPreferredVendor", "SAPB1");

                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Pending;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;

                // An empty part number leaves SkuCode unset, and an orderId of zero or below
                // leaves OrderId unset, so such calls are recorded without those links.
                if (!string.IsNullOrEmpty(productBuildConfigurations.ConfiguredPartNo))
                    dataExchange.SkuCode = productBuildConfigurations.ConfiguredPartNo;
                if (orderId > 0)
                    dataExchange.OrderId = orderId;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                //Generic SAP B1 Service 
                NORDEMEXSapB1v1ServiceIntegation _sapService = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient _nordemexServiceRef = null;
                _nordemexServiceRef = _sapService.GetNORDEMEXServiceReference();

                if (_nordemexServiceRef != null)
                {

                    try
                    {
                        bool bStart = true;

                        // Builds the comma-separated item string; option codes A, B and C give
                        // "A,B,C", and an empty option list sends an empty string.
                        foreach (CommonClasses.ProductBuildOptionsOrderLine _option in productBuildConfigurations.Options)
                        {

                            if (bStart)
                            {
                                sItemNames = _option.ProductBOCode;
                                bStart = false;
                            }
                            else
                            {
                                sItemNames = sItemNames + "," + _option.ProductBOCode;
                            }

                        }

                        OrderHeaderTypeParam = new GetPreferredVendorType
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemString = sItemNames
                        };

                        replyGetPreferredVendor = _nordemexServiceRef.ODSUKGetPreferredVendor(OrderHeaderTypeParam);

                    }
                    catch (FaultException ex)
                    {
                        MessageLog.AppendLine($"<b style='color: red;'>SOAP Message Error : {ex.Message}</b></br>");
                        MessageLog.AppendLine($"<b style='color: red;'>SOAP Message Reason : {ex.Reason?.ToString()}</b></br>");
                        logger.Error($"SOAP Message Error : {ex.Message}");
                        logger.Error($"SOAP Message Reason : {ex.Reason?.ToString()}");
                        strAck = $"SOAP Error Message : {ex.Message} , SOAP Error Reason : {ex.Reason?.ToString()}";
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        bProceed = false;
                    }
                    catch (Exception e)
                    {
                        MessageLog.AppendLine($"<b style='color: red;'>Failed GetPreferredVendor request. Exception Error : {e}</b><br>");
                        logger.Error($"Failed GetPreferredVendor request. Exception Error : {e}");
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        bProceed = false;
                    }

                    // An empty result is treated the same as no reply: the exchange is marked
                    // Failed and PreferredVendorRows keeps its earlier value.
                    if (replyGetPreferredVendor != null && replyGetPreferredVendor.GetPreferredVendorResult.Count() > 0)
                    {
                        resp.Success = true;
                        PreferredVendorRows = replyGetPreferredVendor.GetPreferredVendorResult;
                        bProceed = true;
                        // This is the only place the status becomes Success; every other path sets
                        // it to Failed.
                        dataExchange.Status = DataExchangeStatusType.Success;
                    }
                    else
                    {
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        bProceed = false;
                        MessageLog.AppendLine($"<b style='color: red;'> Failed GetPreferredVendor request. Cannot find Preferred Vendor.</b><br>");
                        logger.Error(resp.Message);
                    }

                }
                else
                {
                    dataExchange.Status = DataExchangeStatusType.Failed;
                    bProceed = false;
                    MessageLog.AppendLine($"<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error(resp.Message);
                }

            }
            catch (Exception ex)
            {
                dataExchange.Status = DataExchangeStatusType.Failed;
                bProceed = false;
                MessageLog.AppendLine($"<b style='color: red;'> {ex}</b><br>");
                logger.Error($"Exception : ", ex);
            }
            finally
            {
                //Saving of MessageLog and update of the Summary in the data exchange must always happen so we use the finally section
                //Resetting needed entities to avoid re-iteration problems
                NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext() as NORDEMEXDbContext;
                dataExchangeRepository = new DataExchangeRepository(_dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(_dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(_dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(_dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);

                CommonUtils commonUtils = GetCommonUtils();

                if (OrderHeaderTypeParam != null)
                {
                    strMsg = commonUtils.ObjectToXmlString(OrderHeaderTypeParam);
                }

                // When there is no reply, strAck stays empty or keeps the SOAP fault text set in
                // the fault handler.
                if (replyGetPreferredVendor != null)
                {
                    strAck = commonUtils.ObjectToXmlString(replyGetPreferredVendor);
                }

                try
                {
                    // A vendor lookup neither adds nor changes records, so every count is saved as
                    // zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;

                    string outMessageLog = MessageLog.ToString();
                    // Only the word Success or Failure is passed to the helper, not the built log;
                    // the check after the call appends the returned value whenever it differs from
                    // the full log.
                    if (bProceed == true)
                    { outMessageLog = "Success"; }
                    else
                    { outMessageLog = "Failure"; }

                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bProceed, serviceConfiguration, strMsg, strAck,
                                                        startDate, ServiceConfigurationUpdate, dataExchange, ref outMessageLog,
                                                        dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                                                        dataExchangeMessageRepository, systemConfigurationRepository, true);

                    if (MessageLog.ToString() != outMessageLog)
                        MessageLog.AppendLine(outMessageLog);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error($"Database operation failed : {ex}");
                    MessageLog.AppendLine($"<b style='color: red;'>Database operation failed : {ex}</b></br>");
                    resp.Success = false;
                    bProceed = false;
                }

                // bProceed alone decides the returned Success, and the catch just above clears it
                // as well.
                resp.Success = bProceed;
                resp.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return resp;
        }


    }
}
