/*
 * Exports pending e-commerce sales orders to a Sage 1000 web service, one data-exchange record at
 * a time, and gathers an HTML-formatted log of the run. GetSOInbound reads the enabled export
 * configuration and then the pending exchange records. For each one it checks the order licence
 * limit, builds an ASCARI request from the stored order header, lines, delivery address and
 * shipping service, and writes the request XML to a log file before calling the service. The
 * per-record outcome, request XML and response XML are then recorded through CommonUtils in a
 * finally block. That block also sends a failure email whenever the order did not get a Sage order
 * number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Xml;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Uses MessageLog, startDate and the context and helper factories inherited from
    /// ManagementBase; the repositories below are per-instance state that GetSOInbound reuses
    /// across every exchange record.
    /// </summary>
    internal class SOInBoundManagementSage : ManagementBase
    {
        /// <summary>
        /// Every repository is created in the constructor over one shared context; the finally
        /// block in GetSOInbound replaces only the data-exchange, audit, service-configuration,
        /// message and system-configuration repositories with fresh ones, so the others keep the
        /// constructor's context for the object's lifetime.
        /// </summary>
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDeliveryChargeRepository DeliveryChargeRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IAllServiceRepository allServiceRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private ICommunicationRepository communicationRepository { get; set; }

        /// <summary>
        /// Holds the Confirmation from the latest Sage response; it is overwritten for each
        /// exported order and becomes null when the service returns no response.
        /// </summary>
        public ConformationType m_ConformationType { get; set; }

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// All repositories share the single context taken from GetNORDEMEXDbContext, so entities
        /// loaded through one are tracked alongside those loaded through another.
        /// </summary>
        public SOInBoundManagementSage(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {

            m_ConformationType = new ConformationType();

            NORDEMEXDbContext nordemexContext = GetNORDEMEXDbContext();
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(nordemexContext);
            userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(nordemexContext);
            userAddressRepository = new UserAddressRepository(nordemexContext);
            dataExchangeRepository = new DataExchangeRepository(nordemexContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexContext);
            companyDetailRepository = new CompanyDetailRepository(nordemexContext);
            allServiceRepository = new AllServiceRepository(nordemexContext);
            DeliveryChargeRepository = new DeliveryChargeRepository(nordemexContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexContext);
            webContentRepository = new WebContentRepository(nordemexContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexContext);
           communicationRepository = new CommunicationRepository(nordemexContext);

        }

        /// <summary>
        /// Returns Success true when the export is not configured, when nothing is pending, or
        /// after processing all records even if some failed; Success turns false only when the
        /// final audit update throws an EntityException. Message holds the concatenated per-record
        /// logs.
        /// </summary>
        public Response GetSOInbound()
        {
            Response response = new Response();
            response.Success = false;

            // Takes the first enabled configuration matching the service type and name filter; its
            // Id selects the exchange records and it is passed on to the audit update.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000" && sc.ServiceName == "ExportSalesOrder");

            // A missing configuration is treated as "nothing to do" rather than an error, so
            // Success is set true before returning the not-enabled message.
            if (serviceConfiguration == null)
                {
                    response.Success = true;
                    logger.Info("EXPORTSALESORDERS Not Enabled. Please check service configuration.");
                    MessageLog.AppendLine("EXPORTSALESORDERS Not Enabled. Please check service configuration.</b></br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
 
            List<DataExchange> DataExchangeList = null;
            LicenceCheckHelper licenceCheckHelper = new LicenceCheckHelper();
             var companyDetail = companyDetailRepository.Query.FirstOrDefault();

            // Runs before the pending records are read, so any changes it saves to the data store
            // are visible to the query that follows.
            GetCommonUtils().ReSentOrders(serviceConfiguration, companyDetail, webContentRepository, communicationRepository);
    
            // Only Pending records that refer to an order are taken, ordered by Id so older
            // requests are exported first.
            DataExchangeList = dataExchangeRepository.Query.Where(de => de.ServiceConfigurationId == serviceConfiguration.Id && de.Status == DataExchangeStatusType.Pending && de.OrderId != null).OrderBy(de => de.Id).ToList();

            // An empty pending list also returns success.
            if (DataExchangeList != null && DataExchangeList.Count == 0)
            {
                logger.Info("No pending sales order records found to be exported. </br>");
                MessageLog.AppendLine("No pending sales order records found to be exported. </br>");

                response.Success = true;
                response.Message = MessageLog.ToString();
                return response;
            }

            // Collects each record's MessageLog text, because MessageLog is cleared at the start
            // of every iteration.
            string bigStr = "";
            // Set once before the loop; individual order failures do not reset it, so callers must
            // read the per-order messages to see failures.
            response.Success = true;
 
            foreach (DataExchange pendingExchange in DataExchangeList)
            {
                // Reloads the record by Id through the current repository, because the finally
                // block swaps dataExchangeRepository onto a fresh context after each record; the
                // instance from the original list is used only if the reload finds nothing.
                DataExchange dataExchange = dataExchangeRepository.Query.FirstOrDefault(de => de.Id == pendingExchange.Id) ?? pendingExchange;
                String message = String.Empty;
                String sXML = string.Empty;
                bool success = false;

                // Cleared per record so that each order's messages, and the log text handed to the
                // audit update, cover only that order.
                MessageLog.Clear();

                try
                {
                    // Check for License Limitation
                    bool licenceStatus = licenceCheckHelper.OrderLimit(systemConfigurationRepository, userOrderHistoryHeaderRepository);
                    // A failed licence check skips the Sage call; success stays false, so the
                    // finally block later overwrites this status with Failed and sends the failure
                    // email.
                    if (!licenceStatus)
                    {
                        dataExchange.Status = DataExchangeStatusType.EmailedPastEffectiveDate;
                        MessageLog.AppendLine("License Issue, please contact reseller.</br>");
                    }
                    else
                    {
                        // The record is saved as Sending before the service call, so the
                        // Pending-only query at the top of the method no longer selects it while
                        // the call is in progress.
                        dataExchange.Status = DataExchangeStatusType.Sending;
                        dataExchangeRepository.SaveChanges();

                        SageServiceIntegration serviceCon = GetSageServiceIntegration();

                        ServiceClient serviceReference = null;
                        serviceReference = serviceCon.GetSageServiceReference();

                        // With no service reference the record stays Sending here, and the finally
                        // block marks it Failed because success is still false.
                        if (serviceReference != null)
                        {

                            ASCARIType requestObject = null;
                            SOInboundResponse response1 = null;

                            // get order scheduled for export
                            var historyHeader = userOrderHistoryHeaderRepository.Query.FirstOrDefault(uohh => uohh.Id == dataExchange.OrderId);
                            // An exchange whose OrderId has no matching order header is marked
                            // Failed without building a request.
                            if (historyHeader != null)
                            {
                                ASCARITypeHeader headerType = new ASCARITypeHeader();
                                headerType.CustomerCode = historyHeader.BOCustomerAccountCode;
                                // Both dates are read through .Value, so a header with a null
                                // OrderDate or DeliveryDate throws here and is handled by the
                                // general catch, which marks the record Failed.
                                headerType.OrderDate = historyHeader.OrderDate.Value.ToString("yyyy-MM-dd");
                                headerType.DeliveryDate = historyHeader.DeliveryDate.Value.ToString("yyyy-MM-dd");
                                headerType.DeliveryPhoneNumber = historyHeader.DeliveryTelephoneNumber;
                                headerType.Reference = historyHeader.OrderReference;
                                // References longer than 20 characters are cut to their first 20;
                                // for example a 26-character reference is sent as its first 20
                                // characters, and shorter or null references pass unchanged.
                                if(headerType.Reference != null && !String.IsNullOrEmpty(headerType.Reference) && headerType.Reference.Length > 20)
                                {
                                    headerType.Reference = historyHeader.OrderReference.Substring(0, 20);
                                }

                                // A blank or whitespace-only delivery contact name falls back to
                                // the ordering user's email address as the contact code.
                                if (historyHeader.DeliveryContactName != null && historyHeader.DeliveryContactName.Trim() != "")
                                {
                                    headerType.ContactPersonCode = historyHeader.DeliveryContactName;
                                }

                                else
                                {
                                    headerType.ContactPersonCode = historyHeader.User.UserEmailAddress;
                                }

                                // Only a positive DeliveryAddressId triggers an address lookup;
                                // otherwise all ShipTo fields are left unset.
                                if (historyHeader.DeliveryAddressId > 0)
                                {
                                    // get delivery address
                                    var deliveryAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.Id == historyHeader.DeliveryAddressId);

                                    // Address fields are copied when the trimmed delivery code is
                                    // one of the four listed values, or for any code when the
                                    // ordering user's UserTypeFlag is "R".
                                    if (deliveryAddress != null && (deliveryAddress.DeliveryCode.Trim() == "Default" || deliveryAddress.DeliveryCode.Trim() == "ShipTo" || deliveryAddress.DeliveryCode.Trim() == "Collection" || deliveryAddress.DeliveryCode.Trim() == "Other" || historyHeader.User.UserTypeFlag == "R"))
                                    {
                                        // Each field is copied only when non-null, so null address
                                        // parts leave the corresponding header property unset
                                        // rather than assigning null.
                                        if (deliveryAddress.UserAdd1 != null) headerType.ShipToAddress1 = deliveryAddress.UserAdd1;
                                        if (deliveryAddress.UserAdd2 != null) headerType.ShipToAddress2 = deliveryAddress.UserAdd2;
                                        if (deliveryAddress.UserAdd3 != null) headerType.ShipToAddress3 = deliveryAddress.UserAdd3;
                                        if (deliveryAddress.UserTown != null) headerType.ShipToTown = deliveryAddress.UserTown;
                                        if (deliveryAddress.UserCounty != null) headerType.ShipToCounty = deliveryAddress.UserCounty;
                                        if (deliveryAddress.UserPostCode != null) headerType.ShipToPostcode = deliveryAddress.UserPostCode;
                                        if (deliveryAddress.Country.CountryName != null) headerType.ShipToCountry = deliveryAddress.Country.CountryName;
                                    }
                                }

                                // Shipping details come from the delivery charge's service record;
                                // if the order has no charge id, the charge is missing or its
                                // service is missing, the same fallback applies: empty codes and
                                // descriptions with a cost of "0".
                                if (historyHeader.DeliveryChargeId != null)
                                {
                                    // The lookup key is read from the DeliveryCharges navigation
                                    // property, while the guard above tests DeliveryChargeId.
                                    var delCharge = DeliveryChargeRepository.Query.FirstOrDefault(d => d.Id == historyHeader.DeliveryCharges.Id);
                                    // Get SERVICE object when DeliveryCharge object has a valid id
                                    if (delCharge != null)
                                    {
                                        var service = allServiceRepository.Query.FirstOrDefault(s => s.Id == delCharge.ServiceId);
                                        if (service != null)
                                        {

                                            headerType.ShippingCode = service.ServiceCode;
                                            headerType.ShippingDescription = service.Description;
                                            // The cost sent is the order's own ShippingCharge, not
                                            // a value taken from the delivery charge or service
                                            // record.
                                            headerType.ShippingCost = historyHeader.ShippingCharge.ToString();
                                            headerType.CarrierService = service.ServiceCode;
                                        }
                                        else
                                        {
                                            headerType.ShippingCode = "";
                                            headerType.ShippingDescription = "";
                                            headerType.ShippingCost = "0";
                                            headerType.CarrierService = "";
                                        }

                                    }
                                    else
                                    {
                                        headerType.ShippingCode = "";
                                        headerType.ShippingDescription = "";
                                        headerType.ShippingCost = "0";
                                        headerType.CarrierService = "";
                                    }
                                }
                                else
                                {
                                    headerType.ShippingCode = "";
                                    headerType.ShippingDescription = "";
                                    headerType.ShippingCost = "0";
                                    headerType.CarrierService = "";
                                }
                                // Concatenating with an empty string converts the numeric order id
                                // to its text form, for example 57 becomes "57".
                                headerType.OrderId = historyHeader.Id + "";
                                headerType.ContactEmail = historyHeader.User.UserEmailAddress;
                                headerType.DeliveryCompany = historyHeader.DeliveryName;
                                headerType.DeliverInstructions = historyHeader.DeliveryInstructions;
                                headerType.Currency = historyHeader.User.Currency.CurrencyName;
                                headerType.UserId = historyHeader.User.Id;
                                headerType.HeaderDiscount = historyHeader.DiscountAmnt.ToString();
                                headerType.HeaderDiscountDescription = historyHeader.DiscountText;
                                // Header discount amount and VAT rate are sent as the default
                                // ToString text of the stored values.
                                headerType.HeaderDiscountTaxRate = historyHeader.DiscountVatRate.ToString();

                                var historyLineList = new List<ASCARITypeLines>();

                                // Each order line becomes one ASCARITypeLines entry wrapping an
                                // ASCARITypeLinesPos, in the order the navigation collection
                                // yields them.
                                foreach (var his in historyHeader.UserOrderHistoryLines)
                                {
                                    var aSCARITypeLinesPos = new ASCARITypeLinesPos();
                                    aSCARITypeLinesPos.ItemCode = his.ProductDetail.ProductDetailSKUCode;
                                    // The line discount is rounded to two decimals before
                                    // conversion, for example 3.14159 is sent as "3.14".
                                    aSCARITypeLinesPos.LineDiscount = (Math.Round(his.DiscountAmnt, 2)).ToString();
                                    // A null quantity is sent as "0" rather than an empty string.
                                    aSCARITypeLinesPos.Quantity = (his.Quantity == null) ? "0" : his.Quantity.ToString();
                                    aSCARITypeLinesPos.Price = his.PriceListPrice.ToString();
                                    var aSCARITypeLines = new ASCARITypeLines()
                                    {
                                        pos = aSCARITypeLinesPos
                                    };
                                    historyLineList.Add(aSCARITypeLines);
                                }

                                var aSCLines = historyLineList.ToArray();

                                requestObject = new ASCARIType()
                                {
                                    Header = headerType,
                                    Lines = aSCLines
                                };

                                SOInboundRequest soRequest = new SOInboundRequest()
                                {
                                    ASCARI = requestObject
                                };

                                CommonUtils commonUtils = GetCommonUtils();

                                // The serialized request is kept in sXML so the finally block can
                                // store it with the audit entry; it stays empty if an exception
                                // occurs before this point.
                                sXML = commonUtils.ObjectToXmlString(soRequest);

                                string sXMLWrite = sXML.ToString();
                                // The file name combines the order header Id with a timestamp
                                // whose "hh" part is the 12-hour-clock hour.
                                StreamWriter file = new StreamWriter(string.Format("C:\\NORDEMEX\\Logs\\" +
                                                        historyHeader.Id + "-{0:yyyyMMddhhmmss}.xml",
                                    DateTime.Now));

                                file.Write(sXMLWrite);
                                file.Close();

                                // Send sales order to SAGE system
                                response1 = serviceReference.SOInbound(soRequest);
                                // Uses a null-conditional read so that a null response sets the
                                // stored confirmation to null instead of throwing.
                                m_ConformationType = response1?.Conformation;
                                m_ConformationType = response1?.Conformation;
                                if (response1 != null)
                                {
                                    MessageLog.AppendLine("------ Summary -------</br>");

                                    string SageOrderNumber = "";
                                    // Success codes are only logged; whether the export counts as
                                    // successful depends solely on receiving an SONumber.
                                    if (response1.Conformation.success != null && response1.Conformation.success.Any()) 
                                    {
                                        MessageLog.AppendLine("Success code :" + response1.Conformation.success[0] +"</br>");
                                        logger.Info("Success code :" + response1.Conformation.success[0]);

                                    }

                                    if (response1.Conformation.SONumber != null && response1.Conformation.SONumber.Any())
                                    {
                                        MessageLog.AppendLine("Response SONumber :" + response1.Conformation.SONumber[0] + "</br>");
                                        logger.Info("Response SONumber :" + response1.Conformation.SONumber[0]);
                                        
                                        SageOrderNumber = response1.Conformation.SONumber[0];
                                        // A Sage error text is reported only when an SONumber was
                                        // also returned, and it does not stop the order from being
                                        // treated as exported.
                                        if (!string.IsNullOrEmpty(response1.Conformation.Error))
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>Error :" + response1.Conformation.Error + "</b></br>");
                                            logger.Error("Error :" + response1.Conformation.Error);
                                        }
                                    }

                                    

                                    // The serialized response becomes the message stored by the
                                    // audit update.
                                    message = commonUtils.ObjectToXmlString(response1);

                                    // An SONumber marks the only successful outcome: success is
                                    // set true and the record is saved as Sent, which is what
                                    // later keeps the finally block from sending a failure email.
                                    if (!string.IsNullOrEmpty(SageOrderNumber))
                                    {
                                        success = true;

                                        MessageLog.AppendLine("<b style='color: green;'>Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + SageOrderNumber + "</b></br>");
                                        logger.Info("Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + SageOrderNumber);

                                        dataExchange.Status = DataExchangeStatusType.Sent;
                                        dataExchangeRepository.SaveChanges();

                                    }
                                    else
                                    {
                                        // A response without an SONumber leaves success false, so
                                        // the finally block marks the record Failed.
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to export Sales Order Id :" + dataExchange.OrderId + "</b></br>");
                                        logger.Error("Failed to export Sales Order Id : " + dataExchange.OrderId + " Sage Response is null.");
                                    }
                                }
                                else
                                {
                                    logger.Error("Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null.");
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null.</b></br>");
                                }
                            }
                            else
                            {
                                dataExchange.Status = DataExchangeStatusType.Failed;
                                MessageLog.AppendLine("Failed to identify Sales Order on Ecom system with sales order Id :" + dataExchange.OrderId + "</br>");

                                logger.Error("Failed to Identify Sales Order with ID : " + dataExchange.OrderId);
                            }
                        }
                        else
                        {
                            logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                            MessageLog.AppendLine("Failed to get the sage Service Reference. Please contact the administrator.</br>");
                        }
                    }
                       
                }
                catch (FaultException faultEx)
                {
                    // Service faults are reported by scanning the fault detail for an element
                    // whose local name is "reason"; if none is found, message stays empty and the
                    // record is still marked Failed in the finally block.
                    message = "";
                    var mfault = faultEx.CreateMessageFault();
                    if (mfault.HasDetail)
                    {
                        using (XmlDictionaryReader xdr = mfault.GetReaderAtDetailContents())
                        {
                            // End elements are consumed with ReadEndElement and other nodes
                            // advanced with Read, so the reader moves forward on every pass until
                            // EOF or until the first "reason" element ends the search.
                            while (!xdr.EOF)
                            {
                                if (xdr.NodeType != XmlNodeType.EndElement)
                                {
                                    var localName = xdr.LocalName;
                                    if (!string.IsNullOrEmpty(localName) && localName == "reason")
                                    {
                                        // ReadElementString returns the element's text, which goes
                                        // into both the stored message and the HTML log for this
                                        // order.
                                        var reason = xdr.ReadElementString();
                                        logger.Error("Error : " + reason);
                                        message = "Error on Order : " + dataExchange.OrderId + "  : " + reason;

                                        MessageLog.AppendLine("<b style='color: red;'>Error on Order : " + dataExchange.OrderId + " : " + reason + "</b></br>");
                                        dataExchange.Status = DataExchangeStatusType.Failed;
                                        break;
                                    }
                                    xdr.Read();
                                }
                                else
                                {
                                    xdr.ReadEndElement();
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any other exception, including a null dereference while building the
                    // request, saves the record as Failed through the original context before the
                    // repositories are swapped.
                    dataExchange.Status = DataExchangeStatusType.Failed;
                    dataExchangeRepository.SaveChanges();

                    logger.Error("Failed GetSOInbound request : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>Failed GetSOInbound request." + e + "</b></br>");
                }
                finally
                {

                    //Force refresh context for audit logs and data-exchange updates
                    var freshNORDEMEXContext = GetNORDEMEXDbContext();
                    // After this swap, the reload at the top of the loop and the audit update
                    // below both use the new context, while the order, address and charge
                    // repositories keep the constructor's context.
                    dataExchangeRepository = new DataExchangeRepository(freshNORDEMEXContext);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(freshNORDEMEXContext);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(freshNORDEMEXContext);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(freshNORDEMEXContext);
                    systemConfigurationRepository = new SystemConfigurationRepository(freshNORDEMEXContext);
                
                    string XML = sXML;

                    try
                    {
                            // Every path that did not receive an SONumber ends here, so licence,
                            // lookup, service and fault failures all overwrite the status with
                            // Failed and try to notify the company sales address.
                            if (!success)
                            {
                                dataExchange.Status = DataExchangeStatusType.Failed;
                                // Get the order failure email notification content 
                                var commonUtils1 = GetCommonUtils();
                                ManagementWebContent managementWebContent = commonUtils1.GetEmailContent("Order Failure Notification", webContentRepository, companyDetail, companyDetail.CompanyEmailSales);
                                var failureNotificationContent = managementWebContent.Content;
                                // An empty "Order Failure Notification" template means no mail is
                                // attempted; only an error about the template path is logged.
                                if(!string.IsNullOrEmpty(failureNotificationContent))
                                {

                                    bool sendMail = GetCommonUtils().SendOrderFailureMail(""+dataExchange.OrderId, failureNotificationContent, companyDetail, communicationRepository, managementWebContent);
                                    if(sendMail)MessageLog.AppendLine("Sent order failure mail.</br>");
                                    else MessageLog.AppendLine("<b style='color: red;'>Error Send Order Failure Email Notification: To : " + companyDetail.CompanyEmailSales+".</b></br>"); 
                                }
                                else
                                {
                                    logger.Error("Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.</b></br>");
                                }
                            }
                        // The added, updated, deleted and failed counters are reset to zero for
                        // every record before the audit update, whatever the outcome.
                        dataExchange.Added = 0;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = 0;

                        var logResult = MessageLog.ToString();

                        // Passes the outcome, request XML, response or fault message, the
                        // inherited startDate, the current time, the record and the swapped
                        // repositories; logResult is passed by ref, so it may come back changed.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, XML, message, startDate, DateTime.Now, dataExchange, ref logResult, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                        // After Clear, MessageLog is empty, so the comparison adds logResult
                        // whenever it is non-empty; MessageLog then holds whatever text the audit
                        // update returned.
                        MessageLog.Clear();
                        if (MessageLog.ToString() != logResult)
                            MessageLog.AppendLine(logResult);
                    }
                    catch (System.Data.Entity.Core.EntityException ee)
                    {
                        logger.Error("Database operation failed : " + ee);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ee + "</b></br>");
                        // A database failure during the audit update is the only case that turns
                        // the overall response to Success false; the loop still continues with the
                        // next record.
                        response.Success = false;
                    }

                }

                // The record's final log, including any text returned by the audit update, is
                // appended to the run summary.
                bigStr += MessageLog.ToString();
            }
            response.Message = bigStr;
            return response;
        }


    }
}
