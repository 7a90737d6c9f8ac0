/*
 * Looks up item details for one product through the SAPB1 service client and records each attempt
 * as a DataExchange row. GetItemDetail first needs an enabled GetItemDetails service
 * configuration. It then inserts a New DataExchange, sends the company code and product, and marks
 * the record Completed or Failed. Whatever the outcome, the finally block serializes the request
 * and the reply to XML and passes them, with the success flag, to the common update helper through
 * repositories built over a fresh context. Rows from a successful call are exposed through
 * ItemDetailRow, and the returned Response carries the flag and an HTML status text.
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
    public class GetItemDetailsNORDEMEXSapB1v1 : ManagementBase
    {
        /// <summary>
        /// All five repositories start on the constructor's shared context and are replaced
        /// together with ones on a new context in the finally block of GetItemDetail.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Set only when a call returns at least one row, so a failed call leaves any rows from an
        /// earlier call on this instance in place.
        /// </summary>
        public GetItemDetailsResponseTypeRow[] ItemDetailRow { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GetItemDetailsNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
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
        /// rows. Only product is sent to the service; configurePartNo affects just the recorded
        /// SkuCode, so product "P1" with configurePartNo "" records SkuCode "P1" and sends
        /// ItemString "P1".
        /// </summary>
        public Response GetItemDetail(string product, int orderId, string configurePartNo = "")
        {
            Response response = new Response();
            response.Success = false;

            GetItemDetailsType request = null;
            GetItemDetailsResponseType response1 = null;

            StringBuilder statusDescription = new StringBuilder();
            DataExchange dataExchange = null;

            DateTime previousServiceUpdateDateTime = new DateTime(1900, 1, 1);
            bool success = false;
            // Ends up holding SOAP fault text or, when a reply object exists, the reply's XML, and
            // is handed to the update helper as the reply message.
            string sapErrorResponse = string.Empty;
            string requestXMLString = string.Empty;

            statusDescription.Clear();
            // ServiceType is upper-cased before comparing, so any casing of SAPB1 matches, while
            // ServiceName must match exactly; when several rows match, the first one returned is
            // used.
            ServiceConfiguration sc = serviceConfigurationRepository.Query.FirstOrDefault(s => s.Enabled == true && s.ServiceType.ToUpper() == "SAPB1" && s.ServiceName == "GetItemDetails");

            // Without an enabled configuration, no DataExchange row is written and no call is
            // made, yet the caller still gets Success true along with the message.
            if (sc == null)
            {
                response.Success = true;
                logger.Info("GetItemDetailssExist Not Enabled. Please check service configuration.");
                statusDescription.AppendLine("GetItemDetailssExist Not Enabled. Please check service configuration." + "</br>");
                response.Message = statusDescription.ToString();
                return response;
            }

            try
            {
                var thisCommonUtils = GetCommonUtils();

                // Captured before anything changes so the helper receives the configuration's
                // previous update timestamp.
                previousServiceUpdateDateTime = sc.LatestServiceUpdateDateTimeStamp;

                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetItemDetails", "SAPB1");
                dataExchange.ServiceConfigurationId = sc.Id;
                dataExchange.Status = DataExchangeStatusType.New;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;

                // Zero or negative order ids leave OrderId unset here.
                if (orderId > 0) dataExchange.OrderId = orderId;
                // A non-empty configured part number takes precedence over the product code for
                // the recorded SkuCode.
                if (!string.IsNullOrEmpty(configurePartNo)) dataExchange.SkuCode = configurePartNo; else dataExchange.SkuCode = product;

                // Saved before the service call, so the attempt is on record even when the call or
                // a later step throws.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation nordemexP00100001ServiceIntegation = GetSapServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexServiceReference = null;
                nordemexServiceReference = nordemexP00100001ServiceIntegation.GetNORDEMEXServiceReference();

                // A null client skips the call and goes to the Failed branch below.
                if (nordemexServiceReference != null)
                {
                    try
                    {
                        request = new GetItemDetailsType
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemString = product
                        };

                        response1 = nordemexServiceReference.ODSUKGetItemDetails(request);
                    }
                    catch (FaultException ex)
                    {
                        // FaultException is caught ahead of the general handler so the SOAP
                        // message and reason are kept. Because response1 stays null, this text
                        // survives in sapErrorResponse through the finally block.
                        statusDescription.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        statusDescription.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        sapErrorResponse = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        success = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other request failure leaves sapErrorResponse empty, so only the
                        // status text and the log carry the exception.
                        statusDescription.AppendLine("<b style='color: red;'>Failed GetItemDetails request. Exception Error : " + ex + "</b><br>");
                        logger.Error("Failed GetItemDetails request. Exception Error : " + ex);
                        success = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }

                    // Success needs a reply with at least one row. An empty array, or a missing
                    // reply after a caught exception, falls to the Failed branch and adds the
                    // Cannot Find Main Product line. A null result array makes Count throw, and
                    // the outer catch records that as a failure.
                    if ((response1 != null) && (response1.GetItemDetailsResult.Count() > 0))
                    {
                        response.Success = true;
                        ItemDetailRow = (response1).GetItemDetailsResult;
                        success = true;
                        dataExchange.Status = DataExchangeStatusType.Completed;
                    }
                    else
                    {
                        success = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        statusDescription.AppendLine("<b style='color: red;'> Failed GetItemDetails request. Cannot Find Main Product </b><br>" + product);
                        logger.Error(response.Message);
                    }
                }
                else
                {
                    success = false;
                    dataExchange.Status = DataExchangeStatusType.Failed;
                    statusDescription.AppendLine("<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error(response.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the inner request try, including the client
                // lookup and the success check.
                success = false;
                dataExchange.Status = DataExchangeStatusType.Failed;
                statusDescription.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }
            finally
            {
                // The closing update runs through repositories rebuilt over a new context, which
                // are given the DataExchange created earlier.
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

                // The reply's XML replaces any SOAP fault text, so the helper gets the raw reply
                // whenever one arrived.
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
                    // The detailed HTML text is not sent to the helper. Only Success or Failure is
                    // passed, by ref, and the helper may rewrite it.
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
                    // The helper's final description is appended unless it equals the whole status
                    // text, so a clean success ends with just that description.
                    if (statusDescription.ToString() != sapDescription) statusDescription.AppendLine(sapDescription);
                    /********END OF CW DATA EXCHANGE MESSAGE RECORD UPDATE PROCESS********************/
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    statusDescription.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                // The builder is cleared only after its text has been copied into Message.
                response.Success = success;
                response.Message = statusDescription.ToString();
                statusDescription.Clear();
            }
            return response;
        }
    }
}
