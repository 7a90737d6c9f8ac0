/*
 * Prices the options of a product build by sending their codes to an SAP B1 SOAP service and
 * recording the exchange for auditing. CalculatePrices reads the enabled "SAPB1"/"GetItemPrices"
 * configuration and saves a Pending DataExchange row tagged with the part number and order. It
 * then joins the option codes into a quoted list, calls the service and keeps the reply rows in
 * ItemPriceRows. Its finally block rebuilds the repositories on a new context and passes the
 * serialised request and reply, plus the outcome, to
 * CommonUtils.UpdateSystemConfigurationAndDataExchange. Callers read Response.Success and Message,
 * then ItemPriceRows.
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
using System.Reflection;
using System.Text;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class GetItemPricesNORDEMEXSapB1v1 : ManagementBase
    {
        #region Private Variables

        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Public Properties

        /// <summary>
        /// Assigned only on a non-null reply and never cleared, so after a failed call it can still
        /// hold rows from an earlier call on this instance.
        /// </summary>
        public NORDEMEXSapB1v1.GetItemPricesResponseTypeRow[] ItemPriceRows { get; set; }

        #endregion

        #region Public Methods

        public GetItemPricesNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // All five repositories share this one context until CalculatePrices replaces them in
            // its finally block.
            var dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

        }

        /// <summary>
        /// Only the ProductBOCode of each option is sent; the configured part number is used solely
        /// to tag the DataExchange row.
        /// </summary>
        public Response CalculatePrices(CommonClasses.ProductBuildOrderLine productBuildConfigurations,int orderId)
        {
            // Holds the quoted, comma-separated option codes. It stays empty if there are no
            // options.
            string bo_list = "";
            //Initialise variables
            Response response = new Response();
            response.Success = false;
            GetItemPricesType requestObj = null;
            GetItemPricesResponseType replyObj = null;
            StringBuilder mesgBuilder = new StringBuilder();
            DataExchange dataExchange = null;
            DateTime _latestUpdatedTimeStamp = new DateTime(1900, 01, 01);
            bool integrationResult = false;
            string dataExchangeResponse = string.Empty;
            string dataExchangeRequest = string.Empty;
            mesgBuilder.Clear();


            //Get the Configuration
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "GetItemPrices");

            //If service not enabled then return
            if (serviceConfiguration == null)
            {
                // A missing or disabled configuration returns Success true here, with no
                // DataExchange row written and no prices fetched.
                response.Success = true;
                logger.Info("GetItemPricessExist Not Enabled. Please check service configuration.");
                mesgBuilder.AppendLine("GetItemPricessExist Not Enabled. Please check service configuration.</br>");
                response.Message = mesgBuilder.ToString();
                return response;
            }

            try
            {
                //Read the common utils class
                CommonUtils utils = GetCommonUtils();

                //Get the latest timestamp
                _latestUpdatedTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                //Intialize the Data Exchange
                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetItemPrices", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Pending;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                // SkuCode is set only for a non-empty part number, and OrderId only when it is
                // positive; otherwise both keep whatever InitializeDataExchange left.
                if (!string.IsNullOrEmpty(productBuildConfigurations.ConfiguredPartNo))
                    dataExchange.SkuCode = productBuildConfigurations.ConfiguredPartNo;
                if(orderId>0)
                    dataExchange.OrderId = orderId;

                // Saving before the remote call means a Pending record exists even if the call
                // later throws.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                //Initialise NORDEMEXSapB1v1ServiceIntegation object
                NORDEMEXSapB1v1ServiceIntegation nordemexSb1ServiceIntegration = GetSapServiceIntegration();

                NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexServiceReference = null;


                //Get the service client
                nordemexServiceReference = nordemexSb1ServiceIntegration.GetNORDEMEXServiceReference();


                // A null client skips the request and takes the failure branch.
                if (nordemexServiceReference != null)
                {
                    try
                    {
                        //Create Option List 
                        bool firstBO = true;
                        // Builds the list with the first code unprefixed and later codes prefixed
                        // by a comma. Options "A1" and "B2" give 'A1','B2'. A null Options
                        // collection throws here and is caught by the general handler below.
                        foreach (CommonClasses.ProductBuildOptionsOrderLine line in productBuildConfigurations.Options)
                        {
                            if (firstBO)
                            {
                                bo_list = "'" + line.ProductBOCode + "'";
                                firstBO = false;
                            }
                            else
                            {
                                bo_list += ",'" + line.ProductBOCode + "'";
                            }
                        }
                        //Construct the request message
                        requestObj = new GetItemPricesType()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemString = bo_list
                        };

                        //Get the reply
                        replyObj = nordemexServiceReference.ODSUKGetItemPrices(requestObj);
                       
                    }
                    catch (System.ServiceModel.FaultException se)
                    {
                        // Both the fault message and its reason go to the builder and the audit
                        // response. Because replyObj stays null, the "Cannot find Item Prices"
                        // line is appended as well.
                        mesgBuilder.AppendLine("<b style='color: red;'>SOAP Message Error : " + se.Message + "</b></br>");
                        mesgBuilder.AppendLine("<b style='color: red;'>SOAP Message Reason : " + se.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + se.Message);
                        logger.Error("SOAP Message Reason : " + se.Reason?.ToString());
                        dataExchangeResponse = "SOAP Error Message : " + se.Message + " , SOAP Error Reason : " + se.Reason?.ToString();
                        integrationResult = false;
                        dataExchange.Status = DataExchangeStatusType.Failure;
                    }
                    catch (Exception ex)
                    {
                        mesgBuilder.AppendLine("<b style='color: red;'>Failed GetItemPrices request. Exception Error : " + ex + "</b><br>");
                        logger.Error("Failed GetItemPrices request. Exception Error : " + ex);
                        integrationResult = false;
                        dataExchange.Status = DataExchangeStatusType.Failure;
                    }

                    // Any non-null reply is treated as success, whatever GetItemPricesResult
                    // contains.
                    if (replyObj != null)
                    {
                        response.Success = true;
                        ItemPriceRows = replyObj.GetItemPricesResult;
                        integrationResult = true;
                        dataExchange.Status = DataExchangeStatusType.Success;
                    }
                    else
                    {
                        mesgBuilder.AppendLine("<b style='color: red;'> Failed GetItemPrices request. Cannot find Item Prices.</b><br>");
                        logger.Error(response.Message);
                        integrationResult = false;
                        dataExchange.Status = DataExchangeStatusType.Failure;
                    }
                }
                else
                {
                    mesgBuilder.AppendLine("<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error(response.Message);
                    integrationResult = false;
                    dataExchange.Status = DataExchangeStatusType.Failure;
                }
            }
            catch (Exception ex)
            {
                mesgBuilder.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
                integrationResult = false;
                dataExchange.Status = DataExchangeStatusType.Failure;
            }
            finally
            {
                // The audit write uses a new context and fresh repositories, which stay on this
                // object for later calls; the dataExchange entity created earlier is passed into
                // them.
                NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                //Read the common utility methods
                CommonUtils utils = GetCommonUtils();

                //Convert the request object to serialized xml string
                if (requestObj != null)
                {
                    // The request is serialised only if it was built; otherwise the stored request
                    // text stays empty.
                    dataExchangeRequest = utils.ObjectToXmlString(requestObj);
                }
                //Convert the reply object to serialized xml string
                if (replyObj != null)
                {
                    // A serialised reply replaces any SOAP fault text in dataExchangeResponse.
                    dataExchangeResponse = utils.ObjectToXmlString(replyObj);
                }

                try
                {
                    // The pricing call changes no local records, so the counters are reported as
                    // zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;
                    string responseMessage = mesgBuilder.ToString();
                    //Update the service configuration, data exchange, audit and messaging
                    if (integrationResult)
                    {
                        responseMessage = "Success";
                    }
                    else
                    {
                        responseMessage = "Failure";

                    }
                    // responseMessage goes in as "Success" or "Failure" and may come back changed,
                    // because it is passed by ref. startDate comes from ManagementBase.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(integrationResult, serviceConfiguration, dataExchangeRequest, dataExchangeResponse, startDate, _latestUpdatedTimeStamp, dataExchange, ref responseMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    // The outcome text is appended unless it matches the whole builder content,
                    // such as "Success" on an empty builder.
                    if (mesgBuilder.ToString() != responseMessage)
                        mesgBuilder.AppendLine(responseMessage);
                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    mesgBuilder.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }
                // Overrides the false set in the catch above, so a database failure shows only in
                // Message while Success keeps the SAP outcome.
                response.Success = integrationResult;
                response.Message = mesgBuilder.ToString();
                mesgBuilder.Clear();
            }
            return response;
        }
        #endregion
    }
}
