/*
 * Fetches the SKU codes for one item code from the SAP B1 web service and records the call as a
 * data exchange row. GetItemSkus first needs an enabled "GetSkuCodes" service configuration. It
 * then saves a Processing row, calls the service client and keeps the returned rows in ItemSkuRow.
 * In finally it serializes the request and reply to XML and passes them, with the outcome, to
 * UpdateSystemConfigurationAndDataExchange. The returned Response carries an HTML log of the call
 * in Message and bSuccess in Success.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Data.Entity.Core;
using System.Linq;
using System.Text;
using System.Reflection;
using System.ServiceModel;
using LogManager = log4net.LogManager;

using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Runs one synchronous SKU lookup per GetItemSkus call, with all of its repositories bound to
    /// the database context made in the constructor.
    /// </summary>
    public class GetItemSkusNORDEMEXSapB1v1 : ManagementBase
    {
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Set only when the service returns a non-null reply; nothing clears it at the start of a
        /// call, so a failed call leaves the previous rows in place.
        /// </summary>
        public GetSKUCodesResponseTypeRow[] ItemSkuRow { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GetItemSkusNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // All five repositories share this one context, so the data exchange row and the
            // configuration updates made in finally go through the same unit of work.
            var dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        public Response GetItemSkus(string ItemCode)
        {
            var response = new Response();
            // Stays false until a reply arrives; the finally block overwrites it with bSuccess in
            // the end.
            response.Success = false;
            GetSKUCodesType request = null;
            GetSKUCodesResponseType skuResponse = null;

            var strScreenLogging = new StringBuilder();
            DataExchange dataExchange = null;

            DateTime latestServiceConfigurationDate = new DateTime(1900, 01, 01);
            bool bSuccess = false;
            String strResponseDetails = String.Empty;
            String strRequestDetails = String.Empty;
            strScreenLogging.Clear();

            // ServiceType is upper-cased before comparing, so "sapb1" or "SapB1" also match;
            // ServiceName must match "GetSkuCodes" exactly and Enabled must be true.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc =>
                    sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" &&
                    sc.ServiceName == "GetSkuCodes"
                    );
            // With no matching configuration the method returns Success false without creating a
            // data exchange row.
            if (serviceConfiguration == null)
            {
                logger.Info("GetSkuCodes() Not Enabled. Please check service configuration.");
                strScreenLogging.AppendLine("GetSkuCodes() Not Enabled. Please check service configuration.</br>");

                response.Message = strScreenLogging.ToString();
                return response;
            }//end if

            try
            {
                latestServiceConfigurationDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                //Create the Data Exchange row to be populated 
                dataExchange = new DataExchange();
                this.GetCommonUtils().InitializeDataExchange(dataExchange, "GetSkuCodes", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Processing;
                dataExchange.FailedAttempts = 0;
                // SkuCode holds the requested item code, which ties the data exchange row to the
                // item that was looked up.
                dataExchange.SkuCode = ItemCode;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchangeRepository.Add(dataExchange);
                // The row is saved before the service call, so it already exists in Processing
                // state if the call fails; finally then updates its status and counters.
                dataExchangeRepository.SaveChanges();

                //FIRST THING Always CHECK IF THE SERVICE REFERENCE AND CREDENTIALS ARE VALID
                NORDEMEXSapB1v1ServiceIntegation nordemexSapIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceClient = null;
                serviceClient = nordemexSapIntegration.GetNORDEMEXServiceReference();

                // A null client skips the call and marks the exchange Failed in the else branch
                // below.
                if (serviceClient != null)
                {
                    try
                    {
                        //popluate request
                        request = new GetSKUCodesType()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemCode = ItemCode
                        };
                        //call the service
                        skuResponse = serviceClient.ODSUKGetSKUCodes(request);
                    }
                    catch (FaultException ex)
                    {
                        // FaultException is caught before the general Exception, so SOAP faults
                        // get their message and reason logged separately; the ?. guards a null
                        // Reason.
                        strScreenLogging.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        strScreenLogging.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());

                        // skuResponse stays null after a fault, so finally does not replace this
                        // error text with a serialized reply.
                        strResponseDetails = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();

                        bSuccess = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception e)
                    {
                        strScreenLogging.AppendLine("<b style='color: red;'>Failed GetItemSkus request. Exception Error : " + e + "</b><br>");
                        logger.Error("Failed GetItemSkus request. Exception Error : " + e);
                        bSuccess = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    // This check runs after either catch. Any exception leaves skuResponse null,
                    // so a fault logs both the SOAP lines and the "Cannot Find Build" line.
                    if (skuResponse != null)
                    {
                        response.Success = true;
                        // An empty result array still counts as success; only a null reply is a
                        // failure.
                        ItemSkuRow = skuResponse.GetSKUCodesResult;
                        bSuccess = true;
                        dataExchange.Status = DataExchangeStatusType.Processed;
                    }
                    else
                    {
                        bSuccess = false;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        strScreenLogging.AppendLine("<b style='color: red;'> Failed GetItemSkus request. Cannot Find Build </b><br>"
                            + ItemCode);
                        logger.Error("Failed GetItemSkus request. Cannot Find Build " + ItemCode);
                    }
                }
                else
                {
                    bSuccess = false;
                    dataExchange.Status = DataExchangeStatusType.Failed;
                    strScreenLogging.AppendLine("<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the nordemex Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception e)
            {
                bSuccess = false;
                dataExchange.Status = DataExchangeStatusType.Failed;
                strScreenLogging.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception : ", e);
            }
            finally
            {
                CommonUtils commonUtils = GetCommonUtils();

                // request is non-null only once it was built, so an error before that point leaves
                // strRequestDetails empty.
                if (request != null)
                    strRequestDetails = commonUtils.ObjectToXmlString(request);
                if (skuResponse != null)
                    strResponseDetails = commonUtils.ObjectToXmlString(skuResponse);

                //update the statistics after the import is complete
                try
                {
                    // This call counts no rows, so all four counters are written as zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;

                    string summaryMsg = strScreenLogging.ToString();

                    // summaryMsg is replaced by "Success" or "Failure" before it goes by ref to
                    // the helper, which may change it.
                    if (bSuccess == true)
                    {
                        summaryMsg = "Success";
                    }
                    else
                    {
                        summaryMsg = "Failure";
                    }

                    //update system configuration Date and data exchange
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess, serviceConfiguration, strRequestDetails, strResponseDetails, startDate, latestServiceConfigurationDate, dataExchange, ref summaryMsg, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository);
                    // On a clean success nothing was logged, so the empty log differs from
                    // "Success" and that text, or whatever the helper left, is appended.
                    if (strScreenLogging.ToString() != summaryMsg)
                        strScreenLogging.AppendLine(summaryMsg);
                }
                catch (EntityException exDB)
                {
                    logger.Error("Database operation failed : " + exDB);
                    strScreenLogging.AppendLine("<b style='color: red;'>Database operation failed : " + exDB + "</b></br>");
                    response.Success = false;
                }

                // This runs after the database catch, so Success always ends as bSuccess.
                response.Success = bSuccess;
                response.Message = strScreenLogging.ToString();
                // The builder is cleared only after its text has been copied into Message.
                strScreenLogging.Clear();

            }
            return response;
        }
    }
}
