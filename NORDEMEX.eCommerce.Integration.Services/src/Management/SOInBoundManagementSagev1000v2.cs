/*
 * Exports pending sales orders from the e-commerce database to a Sage 1000 web service and records
 * the outcome of each one. The constructor builds every repository over the one context returned
 * by GetNORDEMEXDbContext, and GetSOInbound does all the work. GetSOInbound finds the enabled
 * ExportSalesOrder configuration, calls ReSentOrders, then walks the Pending data-exchange rows in
 * Id order. For each row it checks the licence, marks the row Processing, maps the order header
 * and lines into an ASCARI request, saves the request XML to disk, sends it, and reads the
 * returned SONumber. A finally block mails a failure notice for any order not created, writes the
 * audit record and appends that order's log to the combined message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;
using System.IO;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class SOInBoundManagementSagev1000v2 : ManagementBase
    {
        /// <summary>
        /// Holds the confirmation from the most recent SOInbound call; it is overwritten for each
        /// order sent, so after a batch it reflects only the last one.
        /// </summary>
        public ConformationType m_ConformationType { get; set; }
        IWebContentRepository webContentRepository { get; set; }
        IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        IUserAddressRepository userAddressRepository { get; set; }
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        IDeliveryChargeRepository DeliveryChargeRepository { get; set; }
        ICompanyDetailRepository companyDetailRepository { get; set; }
        IAllServiceRepository allServiceRepository { get; set; }
        ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        ICommunicationRepository communicationRepository { get; set; }

        /// <summary>
        /// Logger named after the declaring class, resolved once per instance through reflection on
        /// the constructor.
        /// </summary>
        readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SOInBoundManagementSagev1000v2(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            m_ConformationType = new ConformationType();
            // All the repositories below take this single context, so entities loaded through one
            // repository are tracked by the same context as the others.
            var context = GetNORDEMEXDbContext();
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(context);
            userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(context);
            userAddressRepository = new UserAddressRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            companyDetailRepository = new CompanyDetailRepository(context);
            allServiceRepository = new AllServiceRepository(context);
            DeliveryChargeRepository = new DeliveryChargeRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
            webContentRepository = new WebContentRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            communicationRepository = new CommunicationRepository(context);
        }
        
        /// <summary>
        /// This method will read all sales orders those are pending for export with the status type Pending.
        /// Once order sent to sage through web service in the backgroud sent web request will process and will put the orders into sage.
        /// </summary>
        public Response GetSOInbound()
        {
            Response response = new Response();
            response.Success = false;
            // Picks the first enabled configuration for the ExportSalesOrder service; with none,
            // the method returns Success true and only a log message, and sends nothing.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v2" && sc.ServiceName == "ExportSalesOrder");
            var companyDetail = companyDetailRepository.Query.FirstOrDefault();
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ExportSalesOrder Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ExportSalesOrder Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            // Runs once per call, before the pending rows are queried.
            GetCommonUtils().ReSentOrders(serviceConfiguration, companyDetail, webContentRepository, communicationRepository);
            List<DataExchange> dataExchangeList = null;


            // Created once per call but consulted for every order inside the loop, so a limit
            // reached partway through a batch affects the orders that follow.
            LicenceCheckHelper ObjLicenceHelper = new LicenceCheckHelper();
            // Only Pending rows of this configuration that carry an OrderId are taken, oldest Id
            // first; rows set to Processing, Hold or Error are not picked up again.
            dataExchangeList = dataExchangeRepository.Query.Where(de => de.ServiceConfigurationId == serviceConfiguration.Id && de.Status == DataExchangeStatusType.Pending && de.OrderId.HasValue).OrderBy(de => de.Id).ToList();
            // An empty batch counts as success, not failure.
            if (dataExchangeList != null && dataExchangeList.Count == 0)
            {
                logger.Info("No pending sales order records found to be exported. </br>");
                MessageLog.AppendLine("No pending sales order records found to be exported. </br>");
                response.Success = true;
                response.Message = MessageLog.ToString();
                return response;
            }
            string AllTransactionLog = "";
            // Success stays true for the batch even when single orders fail; only a database
            // failure in the finally block sets it back to false.
            response.Success = true;
            foreach (DataExchange dataExchange in dataExchangeList)
            {
                string responseString = string.Empty;
                string request = string.Empty;
                bool isCreated = false;
                // The shared log is cleared per order so each order's text is collected on its own
                // and added to AllTransactionLog at the end of the iteration.
                MessageLog.Clear();
                try
                {
                    // The licence is checked again for every order, not once per batch.
                    bool IsValidLicense = ObjLicenceHelper.OrderLimit(systemConfigurationRepository, userOrderHistoryHeaderRepository);
                    if (!IsValidLicense)
                    {
                        dataExchange.Status = DataExchangeStatusType.Hold;
                        MessageLog.AppendLine("<b style='color: red;'>License Issue, please contact reseller.</b></br>");
                        logger.Info("License Issue, please contact reseller");
                    }
                    else 
                    { 
                    // Saving Processing before the remote call means the row no longer matches the
                    // Pending query, so a later run will not send it twice while this one is under
                    // way.
                    dataExchange.Status = DataExchangeStatusType.Processing;
                    dataExchangeRepository.SaveChanges();
                    Sagev1000v2ServiceIntegration ObjSagev1000v2 = GetSagev1000v2Integration();
                    ServiceClient objSageService = null;
                    // A null client sends nothing for this order; isCreated stays false, so the
                    // finally block still marks the row Error and sends the failure mail.
                    objSageService = ObjSagev1000v2.GetSage1000v2ServiceReference();
                    if (objSageService != null)
                    {
                        ASCARIType sage1000v2request = null;
                        SOInboundResponse m_Conformation = null;

                        // The order header is found through the row's OrderId; a missing header
                        // leads to the Error branch further down.
                        var historyHeader = userOrderHistoryHeaderRepository.Query.FirstOrDefault(uohh => uohh.Id == dataExchange.OrderId);

                        if (historyHeader != null)
                        {
                            var aHeader = new ASCARITypeHeader();
                            aHeader.CustomerCode = historyHeader.BOCustomerAccountCode;
                            // Dates are sent as yyyy-MM-dd text; a header with no OrderDate or
                            // DeliveryDate throws here and ends up in the general catch.
                            aHeader.OrderDate = historyHeader.OrderDate.Value.ToString("yyyy-MM-dd");
                            aHeader.DeliveryDate = historyHeader.DeliveryDate.Value.ToString("yyyy-MM-dd");
                            aHeader.DeliveryPhoneNumber = historyHeader.DeliveryTelephoneNumber;
                            aHeader.Reference = historyHeader.OrderReference;
                            // The reference is cut to its first 20 characters, so a 25-character
                            // reference loses its last 5.
                            if (aHeader.Reference != null && !string.IsNullOrEmpty(aHeader.Reference) && aHeader.Reference.Length > 20)
                            {
                                aHeader.Reference = historyHeader.OrderReference.Substring(0, 20);
                            }

                            // A delivery contact that is null, empty or only spaces falls back to
                            // the user's email address.
                            if (historyHeader.DeliveryContactName != null && historyHeader.DeliveryContactName.Trim() != "")
                            {
                                aHeader.ContactPersonCode = historyHeader.DeliveryContactName;
                            }
                            else
                            {
                                aHeader.ContactPersonCode = historyHeader.User.UserEmailAddress;
                            }
                            if (historyHeader.DeliveryAddressId > 0)
                            {
                                UserAddress userAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.Id == historyHeader.DeliveryAddressId);
                                // Delivery address lines are copied only when the address delivery
                                // code, after trimming, is Default, ShipTo, Collection or Other,
                                // or when the user type flag is R; otherwise the ship-to fields
                                // are left unset.
                                if (userAddress != null && ((userAddress.DeliveryCode.Trim() == "Default") || (userAddress.DeliveryCode.Trim() == "ShipTo")
                                                      || (userAddress.DeliveryCode.Trim() == "Collection") || (userAddress.DeliveryCode.Trim() == "Other") || (historyHeader.User.UserTypeFlag == "R")))
                                {
                                    // Each field is copied only when it is not null, so null parts
                                    // of the address stay unset instead of being sent as empty
                                    // text.
                                    if (userAddress.UserAdd1 != null) aHeader.ShipToAddress1 = userAddress.UserAdd1;
                                    if (userAddress.UserAdd2 != null) aHeader.ShipToAddress2 = userAddress.UserAdd2;
                                    if (userAddress.UserAdd3 != null) aHeader.ShipToAddress3 = userAddress.UserAdd3;
                                    if (userAddress.UserTown != null) aHeader.ShipToTown = userAddress.UserTown;
                                    if (userAddress.UserCounty != null) aHeader.ShipToCounty = userAddress.UserCounty;
                                    if (userAddress.UserPostCode != null) aHeader.ShipToPostcode = userAddress.UserPostCode;
                                    if (userAddress.Country.CountryName != null) aHeader.ShipToCountry = userAddress.Country.CountryName;
                                }
                            }

                            // Shipping fields come from the service linked to the delivery charge;
                            // if the charge id is null or either lookup finds nothing, the codes
                            // go out empty and the cost as "0".
                            if (historyHeader.DeliveryChargeId != null)
                            {
                                // The lookup uses the Id of the DeliveryCharges navigation
                                // property rather than DeliveryChargeId itself.
                                DeliveryCharges delCharge = DeliveryChargeRepository.Query.FirstOrDefault(d => d.Id == historyHeader.DeliveryCharges.Id);
                                if (delCharge != null)
                                {
                                    AllService service = allServiceRepository.Query.FirstOrDefault(s => s.Id == delCharge.ServiceId);
                                    if (service != null)
                                    {
                                        aHeader.ShippingCode = service.ServiceCode;
                                        aHeader.ShippingDescription = service.Description;
                                        // The cost sent is the order's own ShippingCharge, not any
                                        // amount held on the delivery charge or the service.
                                        aHeader.ShippingCost = historyHeader.ShippingCharge.ToString();
                                        aHeader.CarrierService = service.ServiceCode;
                                    }
                                    else
                                    {
                                        aHeader.ShippingCode = "";
                                        aHeader.ShippingDescription = "";
                                        aHeader.ShippingCost = "0";
                                        aHeader.CarrierService = "";
                                    }
                                }
                                else
                                {
                                    aHeader.ShippingCode = "";
                                    aHeader.ShippingDescription = "";
                                    aHeader.ShippingCost = "0";
                                    aHeader.CarrierService = "";
                                }
                            }
                            else
                            {
                                aHeader.ShippingCode = "";
                                aHeader.ShippingDescription = "";
                                aHeader.ShippingCost = "0";
                                aHeader.CarrierService = "";
                            }

                            aHeader.OrderId = historyHeader.Id.ToString();
                            aHeader.ContactEmail = historyHeader.User.UserEmailAddress;
                            aHeader.DeliveryCompany = historyHeader.DeliveryName;
                            aHeader.DeliverInstructions = historyHeader.DeliveryInstructions;
                            // Reads the currency through the user's Currency navigation property,
                            // so both User and Currency must be present.
                            aHeader.Currency = historyHeader.User.Currency.CurrencyName;
                            aHeader.UserId = historyHeader.User.Id;
                            aHeader.HeaderDiscount = historyHeader.DiscountAmnt.ToString();
                            aHeader.HeaderDiscountDescription = historyHeader.DiscountText;
                            aHeader.HeaderDiscountTaxRate = historyHeader.DiscountVatRate.ToString();
                            // OrderStatus goes through unchanged as the update type; U also makes
                            // the Sage document numbers of the header and lines go along with it.
                            aHeader.UpdateType = historyHeader.OrderStatus;
                            if (historyHeader.OrderStatus == "U")
                            {
                                if (historyHeader.BODocNumber != null) aHeader.SageOrderNumber = historyHeader.BODocNumber.ToString();
                            }
                            var aLinesList = new List<ASCARITypeLines>();
                            foreach (UserOrderHistoryLineDetail detail in historyHeader.UserOrderHistoryLines)
                            {
                                var lPos = new ASCARITypeLinesPos();
                                lPos.ItemCode = detail.ProductDetail.ProductDetailSKUCode;
                                // The line discount is rounded to two places before it becomes
                                // text, for example 1.237 is sent as "1.24".
                                lPos.LineDiscount = Math.Round(detail.DiscountAmnt, 2).ToString();
                                // A null quantity is sent as "0".
                                lPos.Quantity = detail.Quantity.GetValueOrDefault().ToString();
                                lPos.Price = detail.PriceListPrice.ToString();
                                if (historyHeader.OrderStatus == "U")
                                {
                                    if (detail.BODocNumber != null) lPos.SageOrderLineNumber = detail.BODocNumber.ToString();
                                }
                                if (detail.ProductDetail.Colour != null)
                                {
                                    lPos.Colour = detail.ProductDetail.Colour.ColourName;
                                }
                                // A line is flagged with promotion code P only when it has both a
                                // non-empty promotion type and a promotion line id.
                                if (!string.IsNullOrEmpty(detail.PromotionType) && detail.PromotionLineId.HasValue)
                                {
                                    lPos.PromotionCode = "P";
                                }
                                var aLine = new ASCARITypeLines
                                {
                                    pos = lPos
                                };
                                aLinesList.Add(aLine);
                            }
                            var l = aLinesList.ToArray();
                            sage1000v2request = new ASCARIType
                            {
                                Header = aHeader,
                                Lines = l
                            };
                            var request1 = new SOInboundRequest
                            {
                                ASCARI = sage1000v2request
                            };

                            CommonUtils objCommonUtils = GetCommonUtils();
                            // The serialised request is kept in request so it can be passed to the
                            // audit call in the finally block.
                            request = objCommonUtils.ObjectToXmlString(request1);
                            var requestXml = request.ToString();
                            // Gives a file name made of the order header Id, a dash and a
                            // yyyyMMddhhmmss timestamp, with a .xml extension, so order 1234 gets
                            // a name beginning with 1234- under the logs folder.
                            var soInbound = string.Format(@"C:\NORDEMEX\Logs\" + historyHeader.Id + "-{0:yyyyMMddhhmmss}.xml", DateTime.Now);
                            // The writer is closed right after writing; if Write throws, the
                            // exception goes to the general catch.
                            StreamWriter writer = new StreamWriter(soInbound);
                            writer.Write(requestXml);
                            writer.Close();

                            
                            // Synchronous service call; a SOAP fault is handled by the
                            // FaultException catch and other failures by the general catch.
                            m_Conformation = objSageService.SOInbound(request1);
                            m_ConformationType = m_Conformation.Conformation;
                            if (m_Conformation != null)
                            {
                                 MessageLog.AppendLine("------ Summary -------</br>");
                                string salesordernumber1 = "";
                                // Only the first success code is logged when several are returned.
                                if (m_Conformation.Conformation.success != null)
                                {
                                    if (m_Conformation.Conformation.success.Any())
                                    {
                                        MessageLog.AppendLine("Success code :" + m_Conformation.Conformation.success[0] + "</br>");
                                        logger.Info("Success code :" + m_Conformation.Conformation.success[0]);
                                    }
                                }
                                
                                // The first SONumber entry is taken as the Sage order number; the
                                // Error text is only checked inside this branch, so an error sent
                                // without any SONumber array is not logged here.
                                if (m_Conformation.Conformation.SONumber != null)
                                {
                                    if (m_Conformation.Conformation.SONumber.Any())
                                    {
                                        MessageLog.AppendLine("Response SONumber :" + m_Conformation.Conformation.SONumber[0] + "</br>");
                                        logger.Info("Response SONumber :" + m_Conformation.Conformation.SONumber[0]);
                                        salesordernumber1 = m_Conformation.Conformation.SONumber[0];
                                    }
                                    if (!string.IsNullOrEmpty(m_Conformation.Conformation.Error))
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>Error :" + m_Conformation.Conformation.Error + "</b></br>");
                                        logger.Error("Error :" + m_Conformation.Conformation.Error);
                                    }

                                }
                                // The serialised confirmation becomes the response text stored by
                                // the audit call.
                                responseString = objCommonUtils.ObjectToXmlString(m_Conformation);

                                // An order counts as created only when a non-empty Sage order
                                // number came back; otherwise the row keeps Processing here and
                                // the finally block sets it to Error.
                                if (!string.IsNullOrEmpty(salesordernumber1))
                                {
                                    isCreated = true;
                                    MessageLog.AppendLine("<b style='color: green;'>Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + salesordernumber1 + "</b></br>");
                                    logger.Info("Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + salesordernumber1 + "");
                                    dataExchange.Status = DataExchangeStatusType.Successful;
                                    dataExchangeRepository.SaveChanges();
                                }
                                else
                                {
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
                                // No matching order header: the row is set to Error and nothing is
                                // sent.
                                dataExchange.Status = DataExchangeStatusType.Error;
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
                catch (FaultException faultException)
                {                    
                    responseString = "";
                    MessageFault messageFault = faultException.CreateMessageFault();
                    // A fault with no detail leaves responseString empty and logs nothing here;
                    // the finally block still records the failure.
                    if (messageFault.HasDetail)
                    {
                        using (XmlDictionaryReader reader = messageFault.GetReaderAtDetailContents())
                        {
                            // The scan moves forward one node at a time: end elements are consumed
                            // with ReadEndElement, other nodes with Read, until reason is found or
                            // the reader reaches EOF.
                            while (!reader.EOF)
                            {
                                if (reader.NodeType != XmlNodeType.EndElement)
                                {
                                    string elementName = reader.LocalName;
                                    if (!string.IsNullOrEmpty(elementName) && elementName== "reason")
                                    {
                                        // ReadElementString returns the reason text, and the break
                                        // stops the scan after the first match.
                                        string errorMessage = (reader.ReadElementString());
                                        logger.Error("Error : " + errorMessage);
                                        responseString = "Error on Order : " + dataExchange.OrderId + "  : " + errorMessage;
                                        MessageLog.AppendLine("<b style='color: red;'>Error on Order : " + dataExchange.OrderId + " : " + errorMessage + "</b></br>");
                                        dataExchange.Status = DataExchangeStatusType.Error;
                                        break;
                                    }                                    
                                    else
                                    {
                                        reader.Read();
                                    }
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
                    dataExchange.Status = DataExchangeStatusType.Error;
                    dataExchangeRepository.SaveChanges();
                    logger.Error("Failed GetSOInbound request : " + ex);                    
                    MessageLog.AppendLine("<b style='color: red;'>Failed GetSOInbound request." + ex + "</b></br>");                    
                }

                finally
                {
                    try
                    {
                        string salesOrderNo = string.Empty;
                        // Every order not created, whether held, faulted or refused, is set to
                        // Error here and triggers a failure notification.
                        if (!isCreated)
                        {
                            dataExchange.Status = DataExchangeStatusType.Error;
                            // Loads the Order Failure Notification template for the company sales
                            // email address; an empty template body is logged as a template path
                            // problem and no mail is sent.
                            ManagementWebContent webContent = GetCommonUtils().GetEmailContent("Order Failure Notification", webContentRepository, companyDetail, companyDetail.CompanyEmailSales);
                            string result = webContent.Content;
                            if (!string.IsNullOrEmpty(result))
                            {
                                bool isValid = GetCommonUtils().SendOrderFailureMail(dataExchange.OrderId.ToString(), result, companyDetail, communicationRepository, webContent);
                                if (isValid) MessageLog.AppendLine("Sent order failure mail.</br>");
                                else MessageLog.AppendLine("<b style='color: red;'>Error Send Order Failure Email Notification: To : " + companyDetail.CompanyEmailSales + ".</b></br>");
                            }
                            else
                            {
                                logger.Error("Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                MessageLog.AppendLine("<b style='color: red;'>Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.</b></br>");
                            }
                        }
                        // The row's added, updated, deleted and failed counters are all reset to
                        // zero for each order.
                        dataExchange.Added = 0;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = 0;
                        string finalString = MessageLog.ToString();
                        // finalString is passed by reference, so the audit call can change the log
                        // text before it is written back.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isCreated, serviceConfiguration, request, responseString, startDate, DateTime.Now, dataExchange, ref finalString, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                        // After Clear the log is empty, so the check only skips the append when
                        // finalString is itself empty; the log then holds whatever text the audit
                        // call returned.
                        MessageLog.Clear();
                        if (MessageLog.ToString() != finalString) MessageLog.AppendLine(finalString);
                    }
                    catch (System.Data.Entity.Core.EntityException entityException)
                    {
                        logger.Error("Database operation failed : " + entityException);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + entityException + "</b></br>");
                        response.Success = false;
                    }
                }
                // Each order's log is appended in processing order, and the total becomes the
                // response message.
                AllTransactionLog = AllTransactionLog + MessageLog.ToString();
            }
            response.Message = AllTransactionLog;
            return response;
        }

    }
}
