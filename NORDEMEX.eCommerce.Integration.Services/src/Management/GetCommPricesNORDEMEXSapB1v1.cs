/*
 * Fetches commercial prices for one product code from an SAP B1 SOAP service and records the
 * exchange for auditing. It reads the enabled "SAPB1"/"GetCommPrices" service configuration, saves
 * a Pending DataExchange row, then calls the service client with the company code and product
 * code. A non-null reply puts its rows in CommPriceRows. In the finally block the repositories are
 * rebuilt on a fresh context, the request and reply are serialised to XML, and everything goes to
 * CommonUtils.UpdateSystemConfigurationAndDataExchange. Callers check Response.Success and its
 * HTML-formatted Message before reading CommPriceRows.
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
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class GetCommPricesNORDEMEXSapB1v1 : ManagementBase
    {
        #region Private Variables

        /// <summary>
        /// The five repositories are built in the constructor on one shared context. GetCommPrices
        /// replaces all of them in its finally block, so later calls on the same object use the
        /// newer context.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Public Properties

        /// <summary>
        /// Assigned only when a call gets a non-null reply. A failed call does not clear it, so it
        /// can still hold rows from an earlier call on this instance.
        /// </summary>
        public GetCommPricesResponseTypeRow[] CommPriceRows { get; set; }

        #endregion

        #region Public Methods

        public GetCommPricesNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

        }

        /// <summary>
        /// Returns a Response whose Success mirrors integrationResult. The orderId is written to
        /// the DataExchange row as given, including zero or negative values.
        /// </summary>
        public Response GetCommPrices(string productCode, int orderId)
        {
            //Initialise variables
            Response response = new Response();
            response.Success = false;
            GetCommPricesType requestObj = null;
            GetCommPricesResponseType replyObj = null;
            StringBuilder mesgBuilder = new StringBuilder();
            DataExchange dataExchange = null;
            // This 1900-01-01 default is what goes to the update call if the try block fails
            // before the configured timestamp is read.
            DateTime _latestUpdatedTimeStamp = new DateTime(1900, 01, 01);
            bool integrationResult = false;
            string dataExchangeResponse = string.Empty;
            string dataExchangeRequest = string.Empty;
            mesgBuilder.Clear();


            //Get the Configuration
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "GetCommPrices");

            //If service not enabled then return
            if (serviceConfiguration == null)
            {
                // With no enabled matching configuration the method returns before any
                // DataExchange row is created, and CommPriceRows is left unchanged.
                response.Success = false;
                logger.Info("GetCommPrices Not Enabled. Please check service configuration.");
                mesgBuilder.AppendLine("GetCommPrices Not Enabled. Please check service configuration.</br>");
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
                // InitializeDataExchange sets the common fields first; the lines that follow then
                // set or overwrite the service id, status, attempt count, timestamp and order.
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetCommPrices", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Pending;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.OrderId = orderId;

                // Saving here puts a Pending record in the database before the remote call, so the
                // exchange is recorded even if the call throws.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                //Initialise NORDEMEXSapB1v1ServiceIntegation object
                NORDEMEXSapB1v1ServiceIntegation nordemexSb1ServiceIntegration = GetSapServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexServiceReference = null;


                //Get the service client
                nordemexServiceReference = nordemexSb1ServiceIntegration.GetNORDEMEXServiceReference();


                // A null client skips the call entirely and goes straight to the failure branch.
                if (nordemexServiceReference != null)
                {
                    try
                    {
                        //Construct the request message
                        requestObj = new GetCommPricesType()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            ItemString = productCode
                        };

                        //Get the reply
                        replyObj = nordemexServiceReference.ODSUKGetCommPrices(requestObj);

                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // A SOAP fault leaves replyObj null, so the code after this catch still
                        // appends the "Reply is null" failure message. This handler only logs the
                        // fault and records its reason text for the audit response.
                        dataExchangeResponse = "";
                        MessageFault fault = ex.CreateMessageFault();
                        if (fault.HasDetail)
                        {
                            using (XmlDictionaryReader reader = fault.GetReaderAtDetailContents())
                            {
                                // Walks the fault detail: end elements are consumed with
                                // ReadEndElement and other nodes are advanced with Read. The loop
                                // stops at the first element named "reason" or at the end of the
                                // detail.
                                while (!reader.EOF)
                                {
                                    if (reader.NodeType != XmlNodeType.EndElement)
                                    {
                                        string elementName = reader.LocalName;
                                        if (!string.IsNullOrEmpty(elementName))
                                        {
                                            if (elementName == "reason")
                                            {
                                                // ReadElementString returns the element's text. For
                                                // a reason of "Item not found", the stored response
                                                // becomes "Error on  Item not found".
                                                string detail = reader.ReadElementString();
                                                logger.Error("Error : " + detail);
                                                dataExchangeResponse = "Error on  " + detail;
                                                dataExchange.Status = DataExchangeStatusType.Failure;
                                                break;
                                            }
                                        }
                                        reader.Read();
                                    }
                                    else
                                    {
                                        reader.ReadEndElement();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        mesgBuilder.AppendLine("<b style='color: red;'>Failed GetCommPrices request. Exception Error : " + ex + "</b><br>");
                        logger.Error("Failed GetCommPrices request. Exception Error : " + ex);
                        integrationResult = false;
                        dataExchange.Status = DataExchangeStatusType.Failure;
                    }

                    // Any non-null reply counts as success, even if GetCommPricesResult is empty
                    // or null.
                    if (replyObj != null)
                    {
                        response.Success = true;
                        CommPriceRows = replyObj.GetCommPricesResult;
                        integrationResult = true;
                        dataExchange.Status = DataExchangeStatusType.Success;
                    }
                    else
                    {
                        mesgBuilder.AppendLine("<b style='color: red;'> Failed ZGetCommPrices request. Reply is null</b><br>");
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
                // The audit write goes through a new context and new repositories; the
                // dataExchange entity created earlier is passed into them unchanged.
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
                    // Serialised only if the request object was built. A failure before that
                    // leaves the request text empty.
                    dataExchangeRequest = utils.ObjectToXmlString(requestObj);
                }
                //Convert the reply object to serialized xml string
                if (replyObj != null)
                {
                    // A serialised reply replaces any fault text placed in dataExchangeResponse by
                    // the FaultException handler.
                    dataExchangeResponse = utils.ObjectToXmlString(replyObj);
                }

                try
                {
                    // This exchange adds, updates, deletes and fails no records locally, so all
                    // four counters are set to zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;
                    // The builder's text is read here but always overwritten below by "Success" or
                    // "Failure" before the update call.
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
                    // responseMessage is passed by ref, so the utility can replace it with its own
                    // text. startDate is inherited from ManagementBase.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(integrationResult, serviceConfiguration, dataExchangeRequest, dataExchangeResponse, startDate, _latestUpdatedTimeStamp, dataExchange, ref responseMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    // Appends the outcome text unless it equals the whole builder content. For
                    // example, on success with an empty builder, "Success" is appended.
                    if (mesgBuilder.ToString() != responseMessage)
                        mesgBuilder.AppendLine(responseMessage);
                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    mesgBuilder.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }
                // This overrides the assignment in the catch above, so Success reflects the SAP
                // call alone; a database failure appears only in Message.
                response.Success = integrationResult;
                response.Message = mesgBuilder.ToString();
                // The builder is a local, so clearing it only empties text that has already been
                // copied into the response.
                mesgBuilder.Clear();
            }
            return response;
        }
        #endregion
    }
}
