/*
 * Sends a request to create business partners, with their addresses and contact employees, to a
 * SAP B1 web service and records each attempt as a data exchange. The request only goes ahead when
 * an enabled service configuration exists and a service client can be obtained. A DataExchange row
 * is saved before the call. SOAP faults and other exceptions are turned into an error
 * confirmation. A finally block then stores the outcome, XML copies of request and response and
 * the accumulated MessageLog through CommonUtils, and clears the log.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.ServiceModel.Channels;
using System.Xml;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// The repository properties are replaced during CreateBuissnessPartner. After a call they
    /// refer to a newer context than the one the constructor built them on.
    /// </summary>
    internal class BuissnessPartnerManagementNORDEMEXSapB1v2 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        /// <summary>
        /// All five repositories are built over the single context instance obtained here.
        /// </summary>
        public BuissnessPartnerManagementNORDEMEXSapB1v2(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var dataContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
            dataExchangeRepository = new DataExchangeRepository(dataContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dataContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dataContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dataContext);
        }

        /// <summary>
        /// orderId is stored on the exchange only when it is positive. A null BPAddresses throws
        /// when converted to an array, which the general catch turns into an error result after the
        /// exchange row has already been saved.
        /// </summary>
        public ConfirmationCreateBPType CreateBuissnessPartner(int orderId, CreateBPTypeRow[] businessPartners, CreateBPTypeRow2[] ContactEmployees, List<CreateBPTypeRow1> BPAddresses)
        {
            // Taken before the configuration lookup, so the audited duration covers the whole
            // call.
            DateTime startDate = DateTime.Now;
            String request = string.Empty, response = string.Empty;
            CreateBPType args = null;
            ConfirmationCreateBPType result = new ConfirmationCreateBPType();
            DataExchange dataExchange = null;
            // Matches the first enabled row whose type, upper-cased, equals "SAPB1" and whose name
            // equals "CreateBusinessPartner" exactly. When none matches, the method returns before
            // any data exchange is created or audited.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == nameof(ServiceType.SAPB1) && sc.ServiceName == nameof(ServiceMethod.CreateBusinessPartner));
            if (serviceConfiguration == null)
            {
                logger.Info("CreateBusinessPartner Not Enabled. Please check service configuration.");
                result.success = "error";
                result.ResponseDIMsg = "CreateBusinessPartner Not Enabled. Please check service configuration.";
                return result;
            }
            try
            {
                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegation = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexServiceReference = null;
                nordemexServiceReference = sapServiceIntegation.GetNORDEMEXServiceReference();

                // A null client skips the whole try/finally below, so this failure leaves no data
                // exchange or audit record, only the log entries.
                if (nordemexServiceReference != null)
                {
                    try
                    {
                        // The exchange row is saved before the service call so the finally block
                        // has a persisted record to update, whether the call succeeds or fails.
                        dataExchange = new DataExchange();
                        var dataContext = GetNORDEMEXDbContext();
                        dataExchangeRepository = new DataExchangeRepository(dataContext);
                        GetCommonUtils().InitializeDataExchange(dataExchange, DataExchangeType.ImportUserAddresses.ToString(), DataExchangeSource.Sagev1000v3.ToString());
                        dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                        if (orderId > 0)
                            dataExchange.OrderId = orderId;
                        dataExchangeRepository.Add(dataExchange);
                        dataExchangeRepository.SaveChanges();

                        args = new CreateBPType()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            BusinessPartners = businessPartners,
                            BPAddresses = BPAddresses.ToArray(),
                            ContactEmployees = ContactEmployees
                        };

                        // The returned confirmation replaces the default result, so its success
                        // value comes from the service. Only the message is overwritten here, and only on success.
                        result = nordemexServiceReference.ODSUKCreateBP(args);
                        // Any success value other than "error", including null, counts as success
                        // here and in the counts written by the finally block.
                        if (result.success != "error")
                            result.ResponseDIMsg = "created business partner successfully.";
                    }
                    catch (FaultException ex)
                    {
                        response = "";
                        result.success = "error";
                        // When the fault carries detail, the message comes from its "reason"
                        // element. Otherwise it comes from the exception itself.
                        MessageFault fault = ex.CreateMessageFault();
                        if (fault.HasDetail == true)
                        {
                            using (XmlDictionaryReader faultDetailReader = fault.GetReaderAtDetailContents())
                            {
                                // Walks the detail XML node by node. End elements are consumed
                                // with ReadEndElement, other non-matching nodes with Read. The
                                // first element named "reason" is read whole and ends the loop. If
                                // no such element exists, ResponseDIMsg keeps its earlier value.
                                while (faultDetailReader.EOF == false)
                                {
                                    if (faultDetailReader.NodeType != XmlNodeType.EndElement)
                                    {
                                        string elementname = faultDetailReader.LocalName;
                                        if (!String.IsNullOrEmpty(elementname) && elementname == "reason")
                                        {
                                            string reason = faultDetailReader.ReadElementString();
                                            result.ResponseDIMsg = "Failed to Create Business Partner request. : " + reason;
                                            logger.Error("Error : " + reason);
                                            break; //Reason is a required element, we don't need to continue reading
                                        }
                                        else
                                        {
                                            faultDetailReader.Read();
                                        }
                                    }
                                    else
                                    {
                                        faultDetailReader.ReadEndElement();
                                    }
                                }
                            }
                        }
                        else
                        {
                            logger.Error("SOAP Message Error : " + ex.Message);
                            logger.Error("SOAP Message Reason : " + ex.Reason);
                            result.ResponseDIMsg = "Failed to Create Business Partner request. Message : " + ex.Message;
                            // This assignment replaces the one above, so the result carries only
                            // the Reason text, while both Message and Reason are logged.
                            result.ResponseDIMsg = "Failed to Create Business Partner request. Reason : " + ex.Reason;
                        }
                    }
                    catch (Exception ex)
                    {
                        result.success = "error";
                        result.ResponseDIMsg = "Failed to Create Business Partner request. : " + ex.GetException();
                        logger.Error("Failed to Create Business Partner request : ", ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed ZGetUsers request : " + ex + "</b></br>");
                    }
                    finally
                    {
                        // All five repositories are rebuilt on a new context before the outcome is
                        // written, so this update does not rely on the context used before the
                        // call.
                        var dataContext = GetNORDEMEXDbContext();
                        dataExchangeRepository = new DataExchangeRepository(dataContext);
                        dataExchangeAuditRepository = new DataExchangeAuditRepository(dataContext);
                        serviceConfigurationRepository = new ServiceConfigurationRepository(dataContext);
                        dataExchangeMessageRepository = new DataExchangeMessageRepository(dataContext);
                        systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
                        CommonUtils commonUtils = GetCommonUtils();
                        // args is still null when the failure happened before it was built, for
                        // example on a null address list. The request is then audited as an empty
                        // string.
                        if (args != null)
                        {
                            request = commonUtils.ObjectToXmlString(args);
                        }

                        if (result != null)
                        {
                            response = commonUtils.ObjectToXmlString(result);
                        }

                        try
                        {
                            // A success yields Added = 1 and Failed = 0. An "error" result yields
                            // Added = 0 and Failed = 1. Updated and Deleted are always 0 for this
                            // exchange.
                            dataExchange.Added = result.success != "error" ? 1 : 0;
                            dataExchange.Updated = 0;
                            dataExchange.Deleted = 0;
                            dataExchange.Failed = result.success == "error" ? 1 : 0;
                            var updatemessage = MessageLog.ToString();
                            // The success flag, both timestamps, the XML strings and the current
                            // log text are handed over, and the log text is passed by ref. If the
                            // utility changes that text, the new text is appended to MessageLog
                            // and logged below.
                            GetCommonUtils().UpdateSystemConfigurationAndDataExchange((result.success == "error" ? false : true), serviceConfiguration, request, response, startDate, DateTime.Now, dataExchange, ref updatemessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                            if (MessageLog.ToString() != updatemessage)
                            {
                                MessageLog.AppendLine(updatemessage);
                                logger.Error(updatemessage);
                            }
                        }
                        catch (EntityException ex)
                        {
                            logger.Error("Database operation failed : " + ex);
                            MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                        }
                        // Empties the log after its contents have been stored, so the next call on
                        // this instance starts with an empty log.
                        MessageLog.Clear();
                    }
                }
                else
                {
                    result.success = "error";
                    result.ResponseDIMsg = "Failed to get the sap Service Reference. Please contact the administrator.";
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sap Service Reference. Please contact the administrator");
                }
            }
            catch (Exception ex)
            {
                // Catches failures while creating the service client, plus anything that escapes
                // the inner finally. The confirmation then carries the text produced by
                // GetException.
                result.success = "error";
                result.ResponseDIMsg = ex.GetException();
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            return result;
        }
    }
}
