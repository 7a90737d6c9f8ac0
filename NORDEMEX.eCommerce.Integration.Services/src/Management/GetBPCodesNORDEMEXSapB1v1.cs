/*
 * Looks up business-partner codes for one item through the SAP Business One service and records
 * each attempt as a data-exchange entry. The constructor creates the data-exchange, message,
 * audit, service-configuration and system-configuration repositories on one shared context and
 * reads the company code once. GetBPCodes first requires an enabled "SAPB1" configuration named
 * "GetBPCodes"; without one it returns at once with Success true and writes no exchange record.
 * Otherwise it saves an InProgress exchange and calls the service, then marks the exchange
 * Completed or Failed. In finally it serialises request and response to XML and passes everything
 * to CommonUtils to update configuration and audit data.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Text;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class GetBPCodesNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Rows from the last call that got a response. A failed call does not clear it, so it
        /// keeps the earlier value.
        /// </summary>
        public GetBPCodesResponseTypeRow[] BPCodesRows { get; set; }

        /// <summary>
        /// Set once in the constructor, so a change to the company code in system configuration is
        /// only seen by a new instance.
        /// </summary>
        private string companyCode = "";

        public GetBPCodesNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexDbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
            companyCode = GetCompanyCode(systemConfigurationRepository);
        }

        #region "GetBPCodes"

        public Response GetBPCodes(string productCode, int orderId)
        {

            Response response = new Response();
            response.Success = false;
            GetBPCodesType getBPCodes = null;
            GetBPCodesResponseType getBPCodesResponse = null;
            StringBuilder sbMessage = new StringBuilder();
            DataExchange dataExchange = null;
           
            // Replaced by the configuration's latest update stamp before the service call. The
            // 1900-01-01 value is kept only if an exception occurs before that assignment.
            DateTime currentDbTimeStamp = new DateTime(1900, 1, 1);

            bool success = false;
            string serviceResponse = string.Empty;
            string serviceRequest = string.Empty;

            sbMessage.Clear();
            // The service type is matched case-insensitively by upper-casing it, and the service
            // name is matched exactly. If several rows match, FirstOrDefault takes the first one
            // the query returns.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "GetBPCodes");
            // A missing or disabled configuration is not treated as an error: the method returns
            // Success true with an explanatory message, and no exchange row is created or audited.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("GetBPCodessExist Not Enabled. Please check service configuration.");
                sbMessage.AppendLine("GetBPCodessExist Not Enabled. Please check service configuration.</br>");
                response.Message = sbMessage.ToString();
                return response;
            }

            try
            {
              
                CommonUtils commonUtils = GetCommonUtils();
                // This stamp is passed to UpdateSystemConfigurationAndDataExchange in finally
                // together with the outcome.
                currentDbTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetBPCodes", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.InProgress;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.OrderId = orderId;
                // The exchange row is saved as InProgress before the service call, so the attempt
                // is on record before the outcome is known; finally then updates the same row.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
               
                // The null check below tests the client reference returned here.
                serviceReference = sapServiceIntegration.GetNORDEMEXServiceReference();

                if (serviceReference != null)
                {
                  


                    try
                    {

                        getBPCodes = new GetBPCodesType
                        {
                            Company= companyCode,
                            ItemCode= productCode
                        };

                        // The call has its own try. After any caught exception getBPCodesResponse
                        // stays null, so the else branch below also runs: it adds a "Reply is
                        // null" line and sets Failed again.
                        getBPCodesResponse = serviceReference.ODSUKGetBPCodes(getBPCodes);
                    }
                    catch (FaultException soapEx)
                    {
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Error : " + soapEx.Message + "</b></br>");
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Reason : " + soapEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + soapEx.Message);
                        logger.Error("SOAP Message Reason : " + soapEx.Reason?.ToString());
                        // The fault text is kept in serviceResponse so it reaches the audit even
                        // without a response object. The general catch below leaves
                        // serviceResponse empty.
                        serviceResponse = "SOAP Error Message : " + soapEx.Message + " , SOAP Error Reason : " + soapEx.Reason?.ToString();
                        success = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        sbMessage.AppendLine("<b style='color: red;'>Failed GetBPCodes request. Exception Error : " + ex +"</b><br>");
                        logger.Error("Failed GetBPCodes request. Exception Error : " + ex);
                        success = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    

                    // Success depends only on getting a response object back, not on how many rows
                    // it holds.
                    if (getBPCodesResponse != null)
                    {
                        response.Success = true;
                        BPCodesRows = getBPCodesResponse.GetBPCodesResult;

                        success = true;
                        dataExchange.Status = DataExchangeStatusType.Completed;
                    }
                    else
                    {
                        sbMessage.AppendLine("<b style='color: red;'> Failed ZGetBPCodes request. Reply is null</b><br>");
                        logger.Error("Failed ZGetBPCodes request. Reply is null");
                        success = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }

                }
                else
                {
                    sbMessage.AppendLine("<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the nordemex Service Reference. Please contact the administrator.");
                    success = false;
                    dataExchange.Status = DataExchangeStatusType.Failed;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner call are caught here, such as getting CommonUtils,
                // saving the exchange, or getting the client.
                sbMessage.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
                success = false;
                dataExchange.Status = DataExchangeStatusType.Failed;
            }
            finally
            {
                CommonUtils commonUtils = GetCommonUtils();

                // Request and response are serialised only if they were built. A fault text
                // already stored in serviceResponse is overwritten only when a response object
                // exists.
                if (getBPCodes != null)
                {
                    serviceRequest = commonUtils.ObjectToXmlString(getBPCodes);
                }

                if (getBPCodesResponse != null)
                {
                    serviceResponse = commonUtils.ObjectToXmlString(getBPCodesResponse);
                }

                try
                {
                    // This method stores no rows locally, so the exchange's added, updated,
                    // deleted and failed counts are all written as zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;
                    string msg = sbMessage.ToString();
                    // msg is replaced by "Success" or "Failure", so the collected HTML error text
                    // is not what gets passed on. It is passed by ref, so the update call may
                    // change it.
                    if (success)
                    {
                       
                        msg = "Success";
                    }
                    else
                    {
                       
                        msg = "Failure";
                    }
                    commonUtils.UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, serviceRequest, serviceResponse, startDate, currentDbTimeStamp, dataExchange, ref msg, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);

                    // The final msg is appended unless it equals the whole collected text. With
                    // the usual values it becomes the last line of the message, e.g. "Failure"
                    // after the error lines.
                    if (sbMessage.ToString() != msg)
                        sbMessage.AppendLine(msg);
                }
                catch (System.Data.Entity.Core.EntityException entityEx)
                {
                    logger.Error("Database operation failed : " + entityEx);
                    sbMessage.AppendLine("<b style='color: red;'>Database operation failed : " + entityEx + "</b></br>");
                    response.Success = false;
                }


                // The returned Success is taken from the service outcome. The builder is cleared
                // after its text is copied into the response.
                response.Success = success;
                response.Message = sbMessage.ToString();
                sbMessage.Clear();
            }

            return response;
        }

        #endregion
    }
}
