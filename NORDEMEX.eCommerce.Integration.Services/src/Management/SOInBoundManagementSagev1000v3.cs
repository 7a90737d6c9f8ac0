/*
 * Exports pending sales orders from the eCommerce database to a Sage 1000 web service, one order
 * at a time. GetSOInbound finds the enabled ExportSalesOrder configuration, reads the Pending
 * data-exchange records that carry an order id, and for each one builds an ASCARI header and line
 * set from the stored order history. It sends that request with SOInbound and records the outcome
 * on the data-exchange record. Every order that does not come back with a Sage order number gets a
 * failure email, and every order is passed to the shared audit update. The HTML-marked per-order
 * messages are joined into the returned response, and the repositories and base-class helpers are
 * shared across all of these steps.
 */
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Sales-order export manager for the Sage 1000 service, built on ManagementBase, which
    /// supplies the database context, MessageLog, startDate and the helper factories used below.
    /// </summary>
    class SOInBoundManagementSagev1000v3 : ManagementBase
    {
        /// <summary>
        /// Logger named after this class; most outcomes are written both here and to MessageLog so
        /// they reach the log file and the returned HTML message.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the Conformation from the most recent SOInbound reply; it is overwritten for each
        /// order, so after a run it reflects only the last order sent.
        /// </summary>
        public ConformationType m_ConformationType { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDeliveryChargeRepository DeliveryChargeRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IAllServiceRepository allServiceRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }

        /// <summary>
        /// Builds every repository used by the export over the context obtained once from the base
        /// class.
        /// </summary>
        public SOInBoundManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            m_ConformationType = new ConformationType();
            // All repositories below are constructed over this same context instance.
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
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
            eCommerceControlRepository = new ECommerceControlRepository(context);
            communicationRepository = new CommunicationRepository(context);
        }

        /// <summary>
        /// Returns Success true unless saving an order's result fails.
        /// Per-order results are gathered into the returned message.
        /// </summary>
        public Helpers.Response GetSOInbound()
        {
            Helpers.Response resp = new Helpers.Response();
            resp.Success = false;
            // Only an enabled configuration with service name ExportSalesOrder is used, and its Id
            // selects which data-exchange records belong to this export; with none found the run
            // ends as a success with an explanatory message.
            NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration serviceConfig = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && sc.ServiceName == "ExportSalesOrder");
            if (serviceConfig == null)
            {
                resp.Success = true;
                logger.Info("ExportSalesOrder Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ExportSalesOrder Not Enabled. Please check service configuration.</br>");
                resp.Message = MessageLog.ToString();
                return resp;
            }
            // The first company record supplies the sales email address and template data used for
            // failure notifications in the finally block.
            NORDEMEX.eCommerce.Domain.Entities.CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
            // Runs once per call, before pending records are read, with the same configuration and
            // company data used later.
            GetCommonUtils().ReSentOrders(serviceConfig, companyDetail, webContentRepository, communicationRepository);
            List<NORDEMEX.eCommerce.Domain.Entities.DataExchange> dataExchanges = null;
            Helpers.LicenceCheckHelper licenceCheckHelper = new Helpers.LicenceCheckHelper();
            // Selects Pending records for this configuration that point at an order, in ascending
            // Id order; ToList never returns null, so only the empty case exits early.
            dataExchanges = dataExchangeRepository.Query.Where(de => de.ServiceConfigurationId == serviceConfig.Id && de.Status == Domain.Enums.DataExchangeStatusType.Pending && de.OrderId != null).OrderBy(de => de.Id).ToList();
            if (dataExchanges != null && dataExchanges.Count == 0)
            {
                logger.Info("No pending sales order records found to be exported. </br>");
                MessageLog.AppendLine("No pending sales order records found to be exported. </br>");
                resp.Success = true;
                resp.Message = MessageLog.ToString();
                return resp;
            }
            string respMsg = "";
            resp.Success = true;
            foreach (Domain.Entities.DataExchange dataExchange in dataExchanges)
            {
                string response = string.Empty;
                string SageRequestLog = string.Empty;
                bool success = false;
                // MessageLog is cleared per order so that each order's text can be appended on its
                // own to respMsg at the end of the loop.
                MessageLog.Clear();
                try
                {
                    // The licence check is repeated before every order rather than once per run,
                    // so a change in its result between orders applies to the remaining orders.
                    bool allowAccess = licenceCheckHelper.OrderLimit(systemConfigurationRepository, userOrderHistoryHeaderRepository);
                    if (!allowAccess)
                    {
                        // Abort is set here, but success stays false, so the finally block still
                        // overwrites the status with Failed and sends the failure mail.
                        dataExchange.Status = Domain.Enums.DataExchangeStatusType.Abort;
                        MessageLog.AppendLine("<b style='color: red;'>License Issue, please contact reseller.</b></br>");
                        logger.Info("License Issue, please contact reseller");
                    }
                    else
                    {
                        // Marking the record OnGoing and saving before the remote call takes it
                        // out of the Pending set selected by the query above.
                        dataExchange.Status = Domain.Enums.DataExchangeStatusType.OnGoing;
                        dataExchangeRepository.SaveChanges();

                        Helpers.Sagev1000v3ServiceIntegration sageService = GetSagev1000v3Integration();
                        ServiceClient sagev1000v3Service = null;
                        // If no client is returned, only an error is logged; success stays false,
                        // so the finally block marks the record Failed.
                        sagev1000v3Service = sageService.GetSage1000v3ServiceReference();
                        NORDEMEX.eCommerce.Domain.Entities.ECommerceControl ecomCtrl = eCommerceControlRepository.Query.FirstOrDefault();
                        if (sagev1000v3Service != null)
                        {
                            Sage1000v3.ASCARIType asc = null;
                            Sage1000v3.SOInboundResponse resp1 = null;
                            // The data-exchange OrderId is the Id of the order-history header.
                            NORDEMEX.eCommerce.Domain.Entities.UserOrderHistoryHeaderDetail historyHeader = userOrderHistoryHeaderRepository.Query.FirstOrDefault(uohh => uohh.Id == dataExchange.OrderId);
                            if (historyHeader != null)
                            {
                                Sage1000v3.ASCARITypeHeader ascarity = new Sage1000v3.ASCARITypeHeader();
                                ascarity.CustomerCode = historyHeader.BOCustomerAccountCode;
                                // Dates are sent as year-month-day text; a header with no
                                // OrderDate or DeliveryDate throws here and ends in the general
                                // catch as Failed.
                                ascarity.OrderDate = historyHeader.OrderDate.Value.ToString("yyyy-MM-dd");
                                ascarity.DeliveryDate = historyHeader.DeliveryDate.Value.ToString("yyyy-MM-dd");
                                ascarity.DeliveryPhoneNumber = historyHeader.DeliveryTelephoneNumber;
                                // Reference is shortened for credit-card orders and capped at 20
                                // characters by SetOrderReference.
                                ascarity.Reference = SetOrderReference(historyHeader.OrderType, historyHeader.OrderReference);
                                // A blank or whitespace-only delivery contact name falls back to
                                // the ordering user's email address.
                                if(historyHeader.DeliveryContactName != null && historyHeader.DeliveryContactName.Trim() != "")
                                {
                                    ascarity.ContactPersonCode = historyHeader.DeliveryContactName;
                                }
                                else
                                {
                                    ascarity.ContactPersonCode = historyHeader.User.UserEmailAddress;
                                }
                                // Ship-to fields are filled only when the order has a delivery
                                // address id above zero.
                                if (historyHeader.DeliveryAddressId != null && historyHeader.DeliveryAddressId > 0)
                                {
                                    NORDEMEX.eCommerce.Domain.Entities.UserAddress deliverAdd = userAddressRepository.Query.FirstOrDefault(ua => ua.Id == historyHeader.DeliveryAddressId);
                                    // The address is copied when its trimmed DeliveryCode is
                                    // Default, ShipTo, Collection or Other, or when the ordering
                                    // user's type flag is R; any other code leaves the ship-to
                                    // fields unset.
                                    if (deliverAdd != null && (deliverAdd.DeliveryCode.Trim() == "Default" || deliverAdd.DeliveryCode.Trim() == "ShipTo"
                                        || deliverAdd.DeliveryCode.Trim() == "Collection" || deliverAdd.DeliveryCode.Trim() == "Other" || historyHeader.User.UserTypeFlag == "R"))
                                    {
                                        // Each field is copied only when it is non-null, so
                                        // missing parts stay at the header's defaults.
                                        if (deliverAdd.UserAdd1 != null) { ascarity.ShipToAddress1 = deliverAdd.UserAdd1; }
                                        if (deliverAdd.UserAdd2 != null) { ascarity.ShipToAddress2 = deliverAdd.UserAdd2; }
                                        if (deliverAdd.UserAdd3 != null) { ascarity.ShipToAddress3 = deliverAdd.UserAdd3; }
                                        if (deliverAdd.UserTown != null) { ascarity.ShipToTown = deliverAdd.UserTown; }
                                        if (deliverAdd.UserCounty != null) { ascarity.ShipToCounty = deliverAdd.UserCounty; }
                                        if (deliverAdd.UserPostCode != null) { ascarity.ShipToPostcode = deliverAdd.UserPostCode; }
                                        if (deliverAdd.Country.CountryName != null) { ascarity.ShipToCountry = deliverAdd.Country.CountryName; }
                                    }
                                }
                                // Shipping details come from the service linked to the delivery
                                // charge; when the order has no charge id, the charge is not
                                // found, or its service is not found, the four shipping fields are
                                // sent as empty strings with cost "0".
                                if (historyHeader.DeliveryChargeId != null)
                                {
                                    NORDEMEX.eCommerce.Domain.Entities.DeliveryCharges delCharge = DeliveryChargeRepository.Query.FirstOrDefault(d => d.Id == historyHeader.DeliveryCharges.Id);
                                    if (delCharge != null)
                                    {
                                        NORDEMEX.eCommerce.Domain.Entities.AllService shipService = allServiceRepository.Query.FirstOrDefault(s => s.Id == delCharge.ServiceId);
                                        if (shipService != null)
                                        {
                                            ascarity.ShippingCode = shipService.ServiceCode;
                                            ascarity.ShippingDescription = shipService.Description;
                                            // The cost sent is the charge stored on the order
                                            // header, not a value read from the delivery-charge
                                            // record.
                                            ascarity.ShippingCost = historyHeader.ShippingCharge.ToString();
                                            ascarity.CarrierService = shipService.ServiceCode;
                                        }
                                        else
                                        {
                                            ascarity.ShippingCode = "";
                                            ascarity.ShippingDescription = "";
                                            ascarity.ShippingCost = "0";
                                            ascarity.CarrierService = "";
                                        }
                                    }
                                    else
                                    {
                                        ascarity.ShippingCode = "";
                                        ascarity.ShippingDescription = "";
                                        ascarity.ShippingCost = "0";
                                        ascarity.CarrierService = "";
                                    }
                                }
                                else
                                {
                                    ascarity.ShippingCode = "";
                                    ascarity.ShippingDescription = "";
                                    ascarity.ShippingCost = "0";
                                    ascarity.CarrierService = "";
                                }
                                // The eCommerce header id travels with the request as OrderId and
                                // also names the request log file below.
                                ascarity.OrderId = historyHeader.Id.ToString();
                                ascarity.ContactEmail = historyHeader.User.UserEmailAddress;
                                ascarity.DeliveryCompany = historyHeader.DeliveryName;
                                ascarity.DeliverInstructions = historyHeader.DeliveryInstructions;
                                ascarity.Currency = historyHeader.User.Currency.CurrencyName;
                                ascarity.UserId = historyHeader.User.Id;
                                ascarity.HeaderDiscount = historyHeader.DiscountAmnt.ToString();
                                ascarity.HeaderDiscountDescription = historyHeader.DiscountText;
                                ascarity.HeaderDiscountTaxRate = historyHeader.DiscountVatRate.ToString();
                                ascarity.UpdateType = historyHeader.OrderStatus;
                                // A null OrderType is sent as "1" and any non-null type as "4".
                                ascarity.OrderType = historyHeader.OrderType == null ? "1" : "4";
                                // Only when OrderStatus is "U" are the Sage document numbers
                                // attached, at header level here and per line below.
                                if (historyHeader.OrderStatus == "U")
                                {
                                    if (historyHeader.BODocNumber != null) ascarity.SageOrderNumber = historyHeader.BODocNumber.ToString();
                                }
                                List<Sage1000v3.ASCARITypeLines> ascLinesList = new List<ASCARITypeLines>();
                                // Each history line becomes one ASCARITypeLines entry, in the
                                // order the header's line collection yields them.
                                foreach (NORDEMEX.eCommerce.Domain.Entities.UserOrderHistoryLineDetail uohl in historyHeader.UserOrderHistoryLines)
                                {
                                    Sage1000v3.ASCARITypeLinesPos lnPos = new ASCARITypeLinesPos();
                                    lnPos.ItemCode = uohl.ProductDetail.ProductDetailSKUCode;
                                    // The line discount is rounded to two places before being
                                    // sent, for example 3.456 becomes "3.46".
                                    lnPos.LineDiscount = Math.Round(uohl.DiscountAmnt, 2).ToString();
                                    // A missing quantity is sent as "0".
                                    lnPos.Quantity = uohl.Quantity.GetValueOrDefault().ToString();
                                    lnPos.Price = uohl.PriceListPrice.ToString();
                                    if (historyHeader.OrderStatus == "U")
                                    {
                                        if (uohl.BODocNumber != null) lnPos.SageOrderLineNumber = uohl.BODocNumber.ToString();
                                    }
                                    if (uohl.ProductDetail.Colour != null)
                                    {
                                        lnPos.Colour = uohl.ProductDetail.Colour.ColourName;
                                    }
                                    // A line is flagged with promotion code "P" only when it has
                                    // both a promotion type and a promotion line id.
                                    if (!string.IsNullOrEmpty(uohl.PromotionType) && uohl.PromotionLineId != null)
                                    {
                                        lnPos.PromotionCode = "P";
                                    }
                                    // Build notes are sent only for products with a build, a
                                    // positive configuration history id with its record loaded,
                                    // and notes that CommonUtils accepts as JSON; other lines are
                                    // sent without Notes.
                                    if (uohl.ProductDetail.ProductBuild != null && uohl.ConfigurationHistoryId != null && uohl.ConfigurationHistoryId > 0 && uohl.ConfigurationHistory != null && CommonUtils.IsValidJson(uohl.Notes))
                                    {
                                        NORDEMEX.eCommerce.Integration.Services.Helpers.BuildNotesHelper.BuildNotes notesBuildHistory = Helpers.BuildNotesHelper.DeserializeNotes(uohl.Notes);
                                        // Notes start with the SKU, and each non-null build part
                                        // is appended after " | ", for example "ABC123 | B7 | blue
                                        // trim" when NewProductCode is null.
                                        lnPos.Notes = uohl.ProductDetail.ProductDetailSKUCode;
                                        if (notesBuildHistory.BuildCode != null) lnPos.Notes = lnPos.Notes + " | " + notesBuildHistory.BuildCode;
                                        if (notesBuildHistory.FreeText != null) lnPos.Notes = lnPos.Notes + " | " + notesBuildHistory.FreeText;
                                        if (notesBuildHistory.NewProductCode != null) lnPos.Notes = lnPos.Notes + " | " + notesBuildHistory.NewProductCode;
                                    }
                                    Sage1000v3.ASCARITypeLines ascLine = new ASCARITypeLines() { pos = lnPos };
                                    ascLinesList.Add(ascLine);
                                }
                                Sage1000v3.ASCARITypeLines[] ascLinesArra = ascLinesList.ToArray();
                                asc = new Sage1000v3.ASCARIType() { Header = ascarity, Lines = ascLinesArra };
                                Sage1000v3.SOInboundRequest soInboundReq = new Sage1000v3.SOInboundRequest() { ASCARI = asc };
                                Helpers.CommonUtils cUtils = GetCommonUtils();
                                // The serialized request is kept in SageRequestLog so it can be
                                // written to the audit record in the finally block, whatever the
                                // outcome.
                                SageRequestLog = cUtils.ObjectToXmlString(soInboundReq);
                                string text = SageRequestLog.ToString();
                                String time = historyHeader.Id.ToString();
                                // A copy of the request XML is also written to a file named after
                                // the order id followed by a 14-digit timestamp.
                                System.IO.StreamWriter file = new System.IO.StreamWriter("C:\\NORDEMEX\\Logs\\" + time + "-" + string.Format("{0:yyyyMMddhhmmss}.xml", DateTime.Now));
                                file.Write(text);
                                file.Close();

                                // A SOAP fault from this call is handled by the FaultException
                                // catch; any other exception falls to the general catch.
                                resp1 = sagev1000v3Service.SOInbound(soInboundReq);
                                m_ConformationType = resp1.Conformation;
                                if (resp1 != null)
                                {
                                    MessageLog.AppendLine("------ Summary -------</br>");
                                    string soId = "";
                                    // Only the first success code and the first SONumber in the
                                    // reply are reported.
                                    if (resp1.Conformation.success != null && resp1.Conformation.success.Any())
                                    {
                                        MessageLog.AppendLine("Success code :" + resp1.Conformation.success[0] + "</br>");
                                        logger.Info("Success code :" + resp1.Conformation.success[0]);
                                    }
                                    if (resp1.Conformation.SONumber != null && resp1.Conformation.SONumber.Any())
                                    {
                                        MessageLog.AppendLine("Response SONumber :" + resp1.Conformation.SONumber[0] + "</br>");
                                        logger.Info("Response SONumber :" + resp1.Conformation.SONumber[0]);
                                        soId = resp1.Conformation.SONumber[0];
                                        // An Error text is logged only when an SONumber also came
                                        // back, and it does not stop the order counting as
                                        // exported.
                                        if (!string.IsNullOrEmpty(resp1.Conformation.Error))
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>Error :" + resp1.Conformation.Error + "</b></br>");
                                            logger.Error("Error :" + resp1.Conformation.Error);
                                        }
                                    }
                                    // The reply is serialized for the audit record before the
                                    // outcome is decided.
                                    response = cUtils.ObjectToXmlString(resp1);
                                    // Success is decided only by a non-empty first SONumber; a
                                    // reply without one leaves success false and leads to Failed
                                    // status and a failure mail.
                                    if (!string.IsNullOrEmpty(soId))
                                    {
                                        success = true;
                                        MessageLog.AppendLine("<b style='color: green;'>Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + soId + "</b></br>");
                                        logger.Info("Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + soId);
                                        dataExchange.Status = Domain.Enums.DataExchangeStatusType.Success;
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
                                // The status set here is confirmed by the finally block, which
                                // sets Failed for every unsuccessful order.
                                dataExchange.Status = Domain.Enums.DataExchangeStatusType.Failed;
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
                catch (FaultException e)
                {
                    // response is reset so that only an extracted fault reason, if any, reaches
                    // the audit record.
                    response = "";
                    // Map the fault into a MessageFault.
                    MessageFault msgFault = e.CreateMessageFault();
                    // Without detail content nothing is extracted and the order is still recorded
                    // as Failed in the finally block.
                    if (msgFault.HasDetail)
                    {
                        // Get a reader for the fault's XML content.
                        using (XmlDictionaryReader faultReader = msgFault.GetReaderAtDetailContents())
                        {
                            // Read the <detail> element
                            while (!faultReader.EOF)
                            {
                                // End tags are consumed explicitly so that the reader keeps
                                // advancing through nested detail elements.
                                if (faultReader.NodeType == XmlNodeType.EndElement)
                                    faultReader.ReadEndElement();
                                else
                                {
                                    string localName = faultReader.LocalName;
                                    // Look for a <reason> element, and extract the content as a string.
                                    if (!string.IsNullOrEmpty(localName) && localName == "reason")
                                    {
                                        // Reading the reason element's text ends the scan; the
                                        // reason goes to the log, the response saved for audit,
                                        // and the order's message.
                                        string error = faultReader.ReadElementString();
                                        logger.Error("Error : " + error);
                                        response = "Error on Order : " + dataExchange.OrderId + "  : " + error;
                                        MessageLog.AppendLine("<b style='color: red;'>Error on Order : " + dataExchange.OrderId + " : " + error + "</b></br>");
                                        dataExchange.Status = Domain.Enums.DataExchangeStatusType.Failed;
                                        break;
                                    }
                                    else
                                    {
                                        // Flush everything else
                                        faultReader.Read();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Unlike the fault path, this catch saves the Failed status immediately.
                    dataExchange.Status = Domain.Enums.DataExchangeStatusType.Failed;
                    dataExchangeRepository.SaveChanges();
                    logger.Error("Failed GetSOInbound request : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>Failed GetSOInbound request." + e + "</b></br>");
                }
                finally
                {
                    // The audit update and failure mail run for every order, whatever happened
                    // above; only an EntityException from this block is caught, and it fails the
                    // whole run without stopping the loop.
                    try
                    {
                        string error = string.Empty;
                        if (!success)
                        {
                            // Every unsuccessful order ends as Failed here, including one marked
                            // Abort by the licence check.
                            dataExchange.Status = Domain.Enums.DataExchangeStatusType.Failed;
                            // The notification body comes from the "Order Failure Notification"
                            // content, addressed to the company's sales email.
                            ManagementWebContent mngWebContent = GetCommonUtils().GetEmailContent("Order Failure Notification", webContentRepository, companyDetail, companyDetail.CompanyEmailSales);
                            string subject = mngWebContent.Content;
                            // An empty template content means no mail is attempted, and the
                            // message points at the template path setting instead.
                            if (!string.IsNullOrEmpty(subject))
                            {
                                bool isMailSent = GetCommonUtils().SendOrderFailureMail(dataExchange.OrderId.ToString(), subject, companyDetail, communicationRepository, mngWebContent);
                                if (isMailSent) MessageLog.AppendLine("Sent order failure mail.</br>");
                                else MessageLog.AppendLine("<b style='color: red;'>Error Send Order Failure Email Notification: To : " + companyDetail.CompanyEmailSales + ".</b></br>");
                            }
                            else
                            {
                                logger.Error("Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                MessageLog.AppendLine("<b style='color: red;'>Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.</b></br>");
                            }
                        }
                        // The record's Added, Updated, Deleted and Failed counters are reset to
                        // zero before it is passed to the audit update.
                        dataExchange.Added = 0;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = 0;
                        string messageLog = MessageLog.ToString();
                        // messageLog is passed by reference, so the call can return altered text;
                        // it receives the outcome, request XML, response text, and the run's start
                        // and end times.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfig, SageRequestLog, response, startDate, DateTime.Now, dataExchange, ref messageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                        // After Clear the builder is empty, so this refills it with the text
                        // returned by the update unless that text is empty.
                        MessageLog.Clear();
                        if (MessageLog.ToString() != messageLog)
                            MessageLog.AppendLine(messageLog);

                    }
                    catch (System.Data.Entity.Core.EntityException entityException)
                    {
                        logger.Error("Database operation failed : " + entityException);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + entityException + "</b></br>");
                        // One database failure marks the whole run unsuccessful, but later orders
                        // are still processed.
                        resp.Success = false;
                    }
                }
                // Each order's messages are appended in processing order, and the joined text
                // becomes the response message.
                respMsg = respMsg + MessageLog.ToString();
            }

            resp.Message = respMsg;
            return resp;
        }
        /// <summary>
        /// Returns the reference as sent to Sage: for a non-empty credit-card reference whose
        /// SplitAndTrim on '|' yields exactly two pieces, the last piece is kept, and any other
        /// value is only trimmed. Other order types keep the reference unchanged, and a null
        /// reference is returned as null.
        /// </summary>
        private string SetOrderReference(Domain.Enums.OrderType? orderType, string orderReference)
        {
            string orderRef = orderReference;
            if (orderType == Domain.Enums.OrderType.CreditCardOrder && !string.IsNullOrEmpty(orderRef))
            {
                // SplitAndTrim runs twice on the same string: once to count the pieces and once to
                // take the last one; for example "AUTH1 | REF-77" yields "REF-77".
                orderRef = orderRef.SplitAndTrim('|').Count() == 2 ? orderRef.SplitAndTrim('|').LastOrDefault() : orderRef.Trim();
            }
            // A result longer than 20 characters is cut to its first 20, so a 25-character
            // reference loses its last five; exactly 20 is unchanged.
            if (orderRef != null && !string.IsNullOrEmpty(orderRef) && orderRef.Length > 20)
            {
                orderRef = orderRef.Substring(0, 20);
            }
            return orderRef;
        }
    }
}
