/*
 * Removes one supplier catalogue-number link for a configured part in SAP Business One.
 * DeleteBPCodes checks the "DeleteBPCodes" SAPB1 service configuration and saves an in-process
 * DataExchange record. It then sends a single-row DeleteBPCodesType request, with the company code
 * read once in the constructor. SOAP fault details and other exceptions become response messages.
 * A finally block records the outcome, the request and response XML, and the message log through
 * CommonUtils, using the repositories the constructor built.
 */
using System;
using System.Linq;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Reflection;
using NORDEMEX.eCommerce.Domain.Enums;
using System.Xml;
using Response = NORDEMEX.eCommerce.Integration.Services.Helpers.Response;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class DeleteBPCodesNORDEMEXSapB1v1 : ManagementBase
    {
        private IServiceConfigurationRepository serviceConfigurationRepository
        {
            get;
            set;
        }

        private IDataExchangeRepository dataExchangeRepository
        {
            get;
            set;
        }

        private IDataExchangeAuditRepository dataExchangeAuditRepository
        {
            get;
            set;
        }

        private IDataExchangeMessageRepository dataExchangeMessageRepository
        {
            get;
            set;
        }

        private ISystemConfigurationRepository systemConfigurationRepository
        {
            get;
            set;
        }

        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the latest SAP delete confirmation. It starts empty and is replaced each time a
        /// request is sent.
        /// </summary>
        public ConfirmationDeleteBPCodesType m_DeletePartNosConfirmationResponse
        {
            get;
            set;
        }

        /// <summary>
        /// The request and company code stay on the instance. The company code is read only once,
        /// when the object is built.
        /// </summary>
        private DeleteBPCodesType sapRequest = null;
        private DeleteBPCodesTypeRow deleteBPCodesTypeRow = null;
        private string companyCode = "";

        /// <summary>
        /// The company code is looked up here with the same repository set. A later change to that
        /// configuration is not seen by an existing instance.
        /// </summary>
        public DeleteBPCodesNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            m_DeletePartNosConfirmationResponse = new ConfirmationDeleteBPCodesType();

            NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();

            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            companyCode = GetCompanyCode(systemConfigurationRepository);
        }

        /// <summary>
        /// Sends one row: Supplier as CardCode, ConfiguredPartNo as ItemCode and CatalogueNo as
        /// Substitute. Success is true when the service is disabled, when the SAP client is null,
        /// or when SAP returns a non-empty success value.
        /// </summary>
        public Response DeleteBPCodes(string ConfiguredPartNo, string Supplier, string CatalogueNo, int orderId)
        {
            Response response = new Response();
            response.Success = false;
            DateTime latestServiceConfigurationUpdate = new DateTime(1900, 1, 1);



            DataExchange dataExchangeDeletePartNo = null;

            string requestMessage = string.Empty;
            string responseMessage = string.Empty;

            // ServiceType is matched in upper case; ServiceName must match "DeleteBPCodes"
            // exactly.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "DeleteBPCodes");
            // A missing configuration returns failure without creating a DataExchange record.
            if (serviceConfiguration == null)
            {
                response.Message = "No Service Configuration for DeletePartNumbers. Please check service configuration.";
                return response;
            }
            else if (!serviceConfiguration.Enabled)
            {
                // A disabled service is treated as success, and nothing is recorded or sent.
                response.Success = true;
                return response;
            }

            try
            {
                Helpers.CommonUtils commonUtils = GetCommonUtils();

                latestServiceConfigurationUpdate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                // The exchange row is saved before the SAP call, so the finally block can update
                // its status and attach the messages.
                dataExchangeDeletePartNo = new DataExchange();
                dataExchangeDeletePartNo.Status = DataExchangeStatusType.IsInProcess;
                dataExchangeDeletePartNo.FailedAttempts = 0;
                dataExchangeDeletePartNo.DateTimeStamp = DateTime.Now;
                dataExchangeDeletePartNo.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("DeleteBPCodes", "SAPB1");
                dataExchangeDeletePartNo.ServiceConfigurationId = (int)serviceConfiguration.Id;
                // OrderId is set even when it is zero or negative.
                dataExchangeDeletePartNo.OrderId = orderId;

                dataExchangeRepository.Add(dataExchangeDeletePartNo);
                dataExchangeRepository.SaveChanges();

                Helpers.NORDEMEXSapB1v1ServiceIntegation service = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient NORDEMEXSapServiceClient = null;
                // Invoke the SAP service
                NORDEMEXSapServiceClient = service.GetNORDEMEXServiceReference();
                // Only a non-null client leads to a SAP request. Otherwise the else branch records
                // a note and reports success.
                if (NORDEMEXSapServiceClient != null)
                {
                    // SAP takes an array of codes, but this method always deletes exactly one
                    // link.
                    DeleteBPCodesTypeRow[] mycodes = new DeleteBPCodesTypeRow[1];
                    DeleteBPCodesTypeRow row = new DeleteBPCodesTypeRow
                    {
                        CardCode = Supplier,
                        ItemCode = ConfiguredPartNo,
                        Substitute = CatalogueNo
                    };
                    mycodes[0] = row;

                    sapRequest = new DeleteBPCodesType
                    {
                        Company = companyCode,
                        MyCodes = mycodes
                    };

                    // The request is serialized before the call, so it is kept even if the call
                    // throws.
                    requestMessage = commonUtils.ObjectToXmlString(sapRequest);

                    // A SOAP fault from this call skips the remaining lines and is handled by the
                    // FaultException catch.
                    m_DeletePartNosConfirmationResponse = NORDEMEXSapServiceClient.ODSUKDeleteBPCodes(sapRequest);
                    responseMessage = commonUtils.ObjectToXmlString(m_DeletePartNosConfirmationResponse);

                    MessageLog.AppendLine("------ Summary -------</br>");

                    // A null or empty success value leaves Success false with no message.
                    if (m_DeletePartNosConfirmationResponse.success != null && m_DeletePartNosConfirmationResponse.success.Any())
                    {

                        MessageLog.AppendLine("Success code :" + m_DeletePartNosConfirmationResponse.success + "</br>");
                        logger.Info("Success code :" + m_DeletePartNosConfirmationResponse.success);
                        response.Success = true;
                    }
                }
                else
                {
                    // This branch runs only when the SAP client is null. Despite the text, no
                    // format string is involved here.
                    MessageLog.AppendLine("No Format String defined for suppliers</br>");
                    responseMessage = "No Format String defined for suppliers";
                    response.Success = true;
                }
            }
            catch (System.ServiceModel.FaultException faultException)
            {
                // Cleared first, so a fault without a "reason" element returns failure with an
                // empty message.
                response.Message = "";
                System.ServiceModel.Channels.MessageFault fault = faultException.CreateMessageFault();
                if (fault.HasDetail)
                {
                    // If this is a detail we're prepared to parse, we can cast the subclass 
                    // of FaultException and read the Detail property for the actual type, 
                    // or use XmlReader to parse it contents.  For this example, we'll just 
                    // returnread manually.
                    using (XmlDictionaryReader reader = fault.GetReaderAtDetailContents())
                    {
                        // Walks the fault detail, consuming end elements and advancing over other
                        // nodes until the first "reason" element.
                        while (!reader.EOF)
                        {
                            if (reader.NodeType == XmlNodeType.EndElement)
                            {
                                reader.ReadEndElement();
                            }
                            else
                            {
                                string localName = reader.LocalName;
                                if (!string.IsNullOrEmpty(localName))
                                {
                                    if (localName == "reason")
                                    {
                                        // The reason text goes into the log, the response and the
                                        // message log, and the exchange is marked LastRunFailed.
                                        string reason = reader.ReadElementString();
                                        logger.Error("Error : " + reason);
                                        response.Message = "Error on Deleting PartNos : " + ConfiguredPartNo + "  : " + reason;
                                        MessageLog.AppendLine("<b style='color: red;'>Error on Deleting PartNos : " + ConfiguredPartNo + " : " + reason + "</b></br>");
                                        dataExchangeDeletePartNo.Status = DataExchangeStatusType.LastRunFailed;

                                        break;
                                    }
                                }
                                reader.Read();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Other errors only fill ResponseMessage, and Success stays false.
                response.ResponseMessage = "System Error at deletePartNo Method " + exception.ToString();
            }
            finally
            {
                // Unlike the create path, this reuses the repositories built in the constructor,
                // so the final save shares their context.
                try
                {
                    // All counters are recorded as zero for this exchange.
                    dataExchangeDeletePartNo.Added = 0;
                    dataExchangeDeletePartNo.Updated = 0;
                    dataExchangeDeletePartNo.Deleted = 0;
                    dataExchangeDeletePartNo.Failed = 0;

                    var summary = MessageLog.ToString();
                    Helpers.CommonUtils commonUtils = GetCommonUtils();
                    // The summary is passed by reference and may be rewritten by the helper. The
                    // message log is then replaced with the returned text.
                    commonUtils.UpdateSystemConfigurationAndDataExchange(response.Success, serviceConfiguration, requestMessage, responseMessage, startDate, DateTime.Now, dataExchangeDeletePartNo, ref summary, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    MessageLog.Clear();
                    // The log was just cleared, so this appends the summary whenever it is
                    // non-empty.
                    if (MessageLog.ToString() != summary) MessageLog.AppendLine(summary);

                }
                catch (System.Data.Entity.Core.EntityException dbOperationException)
                {
                    // A failed database write turns the response into a failure, even after SAP
                    // confirmed the delete.
                    logger.Error("deletePartNos Database operation failed : " + dbOperationException);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbOperationException + "</b></br>");
                    MessageLog.AppendLine("<b style='color: red;'>deletePartNos Database operation failed : " + dbOperationException + "</b></br>");
                    response.Success = false;
                }
            }
            return response;
        }
    }
}
