/*
 * Asks the SAPB1 service client for part numbers matching the option codes of one product build
 * and records each attempt as a DataExchange row. GeneratePartNumbers needs an enabled
 * GetItemPartNos configuration before it does anything. It then inserts a New DataExchange, joins
 * the option codes into one quoted, comma-separated string and sends it with the company code. The
 * record is then marked Completed or Failed. The finally block serializes the request and reply to
 * XML and passes them, with the success flag, to the common update helper through repositories on
 * a fresh context. Returned rows are kept in ItemPartNumberRows, and the Response carries the flag
 * and an HTML status text.
 */
using log4net;
using System;
using System.Text;
using System.Reflection;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;
using System.Web.Script.Serialization;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class GetItemPartNosNORDEMEXSapB1v1 : ManagementBase
    {
        /// <summary>
        /// The constructor puts these on one shared context, and GeneratePartNumbers swaps all five
        /// for ones on a new context in its finally block.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Assigned only after a call returns at least one row, so after a failure it still holds
        /// whatever an earlier call on this instance stored.
        /// </summary>
        public GetItemPartNosResponseTypeRow[] ItemPartNumberRows { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GetItemPartNosNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordeMexDbContext = GetNORDEMEXDbContext();

            dataExchangeRepository = new DataExchangeRepository(nordeMexDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordeMexDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordeMexDbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordeMexDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordeMexDbContext);
        }

        /// <summary>
        /// Success is true either when no enabled configuration exists or when the service returns
        /// at least one row; orderId and ConfiguredPartNo only tag the DataExchange record, while
        /// the option codes form the request.
        /// </summary>
        public Response GeneratePartNumbers(CommonClasses.ProductBuildOrderLine productBuildConfigurations, int orderId)
        {
            // Stays empty when Options has no entries and is then sent as an empty ItemString.
            string itemString = "";
            Response response = new Response();
            response.Success = false;

            GetItemPartNosType request = null;
            GetItemPartNosResponseType response1 = null;

            StringBuilder statusDescription = new StringBuilder();
            DataExchange dataExchange = null;

            // Replaced by the configuration's LatestServiceUpdateDateTimeStamp inside the try and
            // handed to the update helper as the previous update time.
            DateTime previousServiceUpdateDateTime = new DateTime(1900, 1, 1);
            bool success = false;
            // Carries SOAP fault text unless a reply object exists, in which case the finally
            // block overwrites it with the reply's XML.
            string sapErrorResponse = string.Empty;
            string requestXMLString = string.Empty;

            statusDescription.Clear();
            // The SAPB1 comparison ignores case through ToUpper, the service name must match
            // exactly, and the first matching row wins.
            ServiceConfiguration sc = serviceConfigurationRepository.Query.FirstOrDefault(s => s.Enabled == true && s.ServiceType.ToUpper() == "SAPB1" && s.ServiceName == "GetItemPartNos");

            // With no enabled configuration, nothing is recorded and no call is made, but the
            // Response still reports Success true with the message.
            if (sc == null)
            {
                response.Success = true;
                logger.Info("GetItemPartNossExist Not Enabled. Please check service configuration.");
                statusDescription.AppendLine("GetItemPartNossExist Not Enabled. Please check service configuration." + "</br>");
                response.Message = statusDescription.ToString();
                return response;
            }

            try
            {
                var thisCommonUtils = GetCommonUtils();
                previousServiceUpdateDateTime = sc.LatestServiceUpdateDateTimeStamp;

                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetItemPartNos", "SAPB1");
                dataExchange.ServiceConfigurationId = sc.Id;
                dataExchange.Status = DataExchangeStatusType.New;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;

                // SkuCode is set here only from a non-empty ConfiguredPartNo, and otherwise is not
                // set here at all.
                if (!string.IsNullOrEmpty(productBuildConfigurations.ConfiguredPartNo)) dataExchange.SkuCode = productBuildConfigurations.ConfiguredPartNo;
                // Zero or negative order ids leave OrderId unset here.
                if (orderId > 0) dataExchange.OrderId = orderId;

                // Persisted before contacting the service, so a failing call still leaves a record
                // for the closing update to mark.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation nordemexP00100001ServiceIntegation = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexServiceReference = null;
                nordemexServiceReference = nordemexP00100001ServiceIntegation.GetNORDEMEXServiceReference();

                // A null client means no request is built and the record goes straight to Failed.
                if (nordemexServiceReference != null)
                {
                    try
                    {

                        // The first code is written without a leading comma and each later one
                        // with it, in the order Options enumerates them; codes A, B and C give
                        // 'A','B','C'.
                        bool firstTime = true;
                        // A null Options collection throws here, and the general catch below
                        // handles it as a failed request.
                        foreach (CommonClasses.ProductBuildOptionsOrderLine prodBuildConfigLine in productBuildConfigurations.Options)
                        {
                            if (firstTime)
                            {
                                itemString = "'" + prodBuildConfigLine.ProductBOCode + "'";
                                firstTime = false;
                            }
                            else
                            {
                                itemString = itemString + ",'" + prodBuildConfigLine.ProductBOCode + "'";
                            }
                        }

                        request = new GetItemPartNosType
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemString = itemString
                        };

                        response1 = nordemexServiceReference.ODSUKGetItemPartNos(request);
                    }
                    catch (FaultException ex)
                    {
                        // Handled before the general catch so the SOAP message and reason reach
                        // both the status text and sapErrorResponse, which keeps them because
                        // response1 remains null.
                        statusDescription.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        statusDescription.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        sapErrorResponse = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        success = false;
                    }
                    catch (Exception ex)
                    {
                        // Other request failures, including building the item string, leave
                        // sapErrorResponse empty.
                        statusDescription.AppendLine("<b style='color: red;'>Failed GetItemPartNos request. Exception Error : " + ex + "</b><br>");
                        logger.Error("Failed GetItemPartNos request. Exception Error : " + ex);
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        success = false;
                    }
                    
                    // Success needs a reply with at least one row. After a caught exception
                    // response1 is null, so this Failed branch also appends its Cannot find line.
                    // A null result array makes Count throw into the outer catch.
                    if ((response1 != null) && (response1.GetItemPartNosResult.Count() > 0))
                    {
                        response.Success = true;
                        ItemPartNumberRows = response1.GetItemPartNosResult;
                        success = true;
                        dataExchange.Status = DataExchangeStatusType.Completed;
                    }
                    else
                    {
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        success = false;
                        statusDescription.AppendLine("<b style='color: red;'> Failed GetItemPartNos request. Cannot find Item Part Nos.</b><br>");
                        logger.Error(response.Message);
                    }
                }
                else
                {
                    dataExchange.Status = DataExchangeStatusType.Failed;
                    success = false;
                    statusDescription.AppendLine("<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error(response.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the request try, such as the client lookup or the
                // success check, and marks the record Failed.
                dataExchange.Status = DataExchangeStatusType.Failed;
                success = false;
                statusDescription.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }
            finally
            {
                // The DataExchange from the earlier context is handed to repositories on this new
                // context for the closing update.
                var nordeMexDbContext = GetNORDEMEXDbContext();

                dataExchangeRepository = new DataExchangeRepository(nordeMexDbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(nordeMexDbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(nordeMexDbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(nordeMexDbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(nordeMexDbContext);

                var thisCommonUtils = GetCommonUtils();

                if (request != null)
                {
                    requestXMLString = thisCommonUtils.ObjectToXmlString(request);
                }

                // Whenever a reply object arrived, its XML replaces any fault text as the message
                // given to the helper.
                if (response1 != null)
                {
                    sapErrorResponse = thisCommonUtils.ObjectToXmlString(response1);
                }

                try
                {
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;
                    string sapDescription = statusDescription.ToString();
                    // Only Success or Failure goes to the helper, passed by ref so the helper can
                    // replace it, and the HTML status text is kept separately.
                    if (success == true)
                    {
                        sapDescription = "Success";
                    }
                    else
                    {
                        sapDescription = "Failure";
                    }

                    /********START OF CW_DATA EXCHANGE MESSAGE RECORD UPDATE PROCESS********************/
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, sc, requestXMLString, sapErrorResponse, startDate,
                                            previousServiceUpdateDateTime, dataExchange, ref sapDescription, dataExchangeRepository, 
                                            dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, updateDate: true);
                    // Appended unless it equals the whole status text, so a successful call ends
                    // with the helper's description alone.
                    if (statusDescription.ToString() != sapDescription) statusDescription.AppendLine(sapDescription);
                    /********END OF CW DATA EXCHANGE MESSAGE RECORD UPDATE PROCESS********************/
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    statusDescription.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                // Whatever was set earlier, the returned flag ends as the local success value, and
                // the builder is cleared once its text is copied.
                response.Success = success;
                response.Message = statusDescription.ToString();
                statusDescription.Clear();
            }
            return response;
        }
    }

}
