/*
 * Exports pending sales orders to a remote SOInbound web service and records the outcome of each
 * one. GetSOInbound finds the enabled export configuration and resends earlier orders through the
 * shared utilities. It then walks the pending data-exchange rows in id order. For each row it
 * checks the licence order limit, builds a header-and-lines request from the stored order history,
 * writes the request XML to disk, calls the service, and marks the row processed when a sales
 * order number comes back. A finally block per row sends a failure email unless the export
 * succeeded, then writes audit data, and the per-row log text is added to the returned message.
 */
using NORDEMEX.eCommerce.Repositories;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.Reflection;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Every repository is built in the constructor on one context object, and the per-row log is
    /// kept in the MessageLog builder, which this class clears and refills for each order.
    /// </summary>
    internal class SOInBoundManagementSagev1000v4 : ManagementBase
    {
        /// <summary>
        /// The logger is named after the declaring type, which MethodBase resolves at run time.
        /// </summary>
        private readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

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
        /// Starts as an empty instance and is overwritten with each service response's
        /// Conformation. After GetSOInbound returns, it holds the confirmation of the last order
        /// that reached the service call.
        /// </summary>
        public ConformationType m_ConformationType { get; set; }

        public SOInBoundManagementSagev1000v4(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            m_ConformationType = new ConformationType();
            // One context is fetched and handed to every repository below, so all lookups and
            // status saves in GetSOInbound go through that same object.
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
            eCommerceControlRepository = new ECommerceControlRepository(context);
            communicationRepository = new CommunicationRepository(context);
        }

        /// <summary>
        /// Returns Success true unless saving an order's result fails. The message is the
        /// per-order logs joined in processing order.
        /// </summary>
        public Response GetSOInbound()
        {
            Response response = new Response();
            response.Success = false;
            // Takes the first enabled configuration whose type and name match the sales order
            // export. A null result is treated as the feature being switched off.
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v4" && sc.ServiceName == "ExportSalesOrder").FirstOrDefault();
            if (serviceConfiguration == null) // it is disabled and do not do anything
            {
                // A missing configuration is not an error: the response reports success with only
                // the not-enabled note as its message.
                response.Success = true;
                logger.Info("ExportSalesOrder Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ExportSalesOrder Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            var companyDetail = companyDetailRepository.Query.FirstOrDefault();
            // Earlier orders are resent before the pending rows are read. The configuration, the
            // company detail and the content and communication repositories are passed in for that
            // work.
            GetCommonUtils().ReSentOrders(serviceConfiguration, companyDetail, webContentRepository, communicationRepository);
            List<DataExchange> dataExchangeList = null;
            // One licence helper serves the whole run. The limit is still rechecked before every
            // order, so the limit can be reached partway through the list.
            LicenceCheckHelper licence = new LicenceCheckHelper();
            // Pending means Status 0 with an order id present. Ordering by Id exports the oldest
            // rows first.
            dataExchangeList = dataExchangeRepository.Query.Where(de => de.ServiceConfigurationId == serviceConfiguration.Id && de.Status == 0 && de.OrderId.HasValue).OrderBy(de => de.Id).ToList();
            // An empty list returns success with only the no-pending note, and no audit rows are
            // written.
            if (dataExchangeList != null && dataExchangeList.Count == 0)
            {
                logger.Info("No pending sales order records found to be exported. </br>");
                MessageLog.AppendLine("No pending sales order records found to be exported. </br>");
                response.Success = true;
                response.Message = MessageLog.ToString();
                return response;
            }

            string exportMessage = "";
            // Success starts true and only the database catch in the finally block sets it back to
            // false. A failed export of a single order still leaves the overall response
            // successful.
            response.Success = true;

            foreach (var dataExchange in dataExchangeList)
            {
                // These three values are reset for each row and read in the finally block: order
                // and message go to the audit call, and isSuccessful decides whether the failure
                // email is sent.
                var message = string.Empty;
                var order = string.Empty;
                var isSuccessful = false;
                MessageLog.Clear();
                try
                {
                    // When the limit check fails the row is marked Failed and no request is sent.
                    // Because isSuccessful stays false, the finally block then overwrites that
                    // status with Error and sends the failure email.
                    var result = licence.OrderLimit(systemConfigurationRepository, userOrderHistoryHeaderRepository);
                    if (!result)
                    {
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        MessageLog.AppendLine("<b style='color: red;'>" + "License Issue, please contact reseller." + "</b></br>");
                        logger.Info("License Issue, please contact reseller");
                    }
                    else
                    {
                        // Processing is saved before the remote call, so a crash during the call
                        // does not leave the row at status 0.
                        dataExchange.Status = DataExchangeStatusType.Processing;
                        dataExchangeRepository.SaveChanges();

                        // A new service client is obtained for every order rather than once per
                        // run.
                        var res = GetSagev1000v4Integration();
                        Sage1000v4.ServiceClient serviceClient = null;
                        serviceClient = res.GetSage1000v4ServiceReference();
                        var ecomControl = eCommerceControlRepository.Query.FirstOrDefault();
                        // A null client only logs a message. No status is set here, and the
                        // finally block later marks the row Error and emails.
                        if (serviceClient != null)
                        {
                            ASCARIType ascari = null;
                            SOInboundResponse soInboundResponse = null;
                            // Looks up the order history header by the row's OrderId. A missing
                            // header goes to the Error branch near the end.
                            var historyHeader = userOrderHistoryHeaderRepository.Query.FirstOrDefault(uohh => uohh.Id == dataExchange.OrderId); // This is the sales which is pending created in sage.
                            if (historyHeader != null)
                            {
                                Sage1000v4.ASCARITypeHeader header = new Sage1000v4.ASCARITypeHeader();
                                header.CustomerCode = historyHeader.BOCustomerAccountCode;
                                // Both dates are sent as yyyy-MM-dd. If either date is null,
                                // .Value throws, the general catch records Error, and no request
                                // is sent.
                                header.OrderDate = historyHeader.OrderDate.Value.ToString("yyyy-MM-dd");
                                header.DeliveryDate = historyHeader.DeliveryDate.Value.ToString("yyyy-MM-dd");
                                header.DeliveryPhoneNumber = historyHeader.DeliveryTelephoneNumber;
                                header.Reference = historyHeader.OrderReference;
                                // References longer than 20 characters are cut to their first 20;
                                // for example, a 25-character reference loses its last 5
                                // characters.
                                if (historyHeader.OrderReference != null && !string.IsNullOrEmpty(historyHeader.OrderReference) && historyHeader.OrderReference.Length > 20)
                                {
                                    header.Reference = historyHeader.OrderReference.Substring(0, 20);
                                }
                                // A non-blank delivery contact name is used as the contact code;
                                // otherwise the user's email address is used.
                                if (historyHeader.DeliveryContactName != null && historyHeader.DeliveryContactName.Trim() != "")
                                {
                                    header.ContactPersonCode = historyHeader.DeliveryContactName;
                                }
                                else
                                {
                                    header.ContactPersonCode = historyHeader.User.UserEmailAddress;
                                }
                                // Ship-to fields are filled only when the order points at a
                                // delivery address id above zero.
                                if (historyHeader.DeliveryAddressId > 0)
                                {
                                    var userAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.Id == historyHeader.DeliveryAddressId);
                                    // The address is copied when its trimmed delivery code is
                                    // Default, ShipTo, Collection or Other, or for any code when
                                    // the user's type flag is "R".
                                    if (userAddress != null && (userAddress.DeliveryCode.Trim() == "Default" || userAddress.DeliveryCode.Trim() == "ShipTo" || userAddress.DeliveryCode.Trim() == "Collection" || userAddress.DeliveryCode.Trim() == "Other" || historyHeader.User.UserTypeFlag == "R"))
                                    {
                                        // Only non-null address parts are copied, so each missing
                                        // part keeps the header's default value.
                                        if (userAddress.UserAdd1 != null)
                                        {
                                            header.ShipToAddress1 = userAddress.UserAdd1;
                                        }
                                        if (userAddress.UserAdd2 != null)
                                        {
                                            header.ShipToAddress2 = userAddress.UserAdd2;
                                        }
                                        if (userAddress.UserAdd3 != null)
                                        {
                                            header.ShipToAddress3 = userAddress.UserAdd3;
                                        }
                                        if (userAddress.UserTown != null)
                                        {
                                            header.ShipToTown = userAddress.UserTown;
                                        }
                                        if (userAddress.UserCounty != null)
                                        {
                                            header.ShipToCounty = userAddress.UserCounty;
                                        }
                                        if (userAddress.UserPostCode != null)
                                        {
                                            header.ShipToPostcode = userAddress.UserPostCode;
                                        }
                                        if (userAddress.Country.CountryName != null)
                                        {
                                            header.ShipToCountry = userAddress.Country.CountryName;
                                        }
                                    }

                                }

                                // The three else branches give the same empty shipping values:
                                // blank code, description and carrier, and a cost of "0". They
                                // apply when there is no charge id, no charge record or no service
                                // record.
                                if (historyHeader.DeliveryChargeId.HasValue)
                                {
                                    // The charge is looked up through the Id of the
                                    // DeliveryCharges navigation, not through DeliveryChargeId
                                    // itself.
                                    var delCharge = DeliveryChargeRepository.Query.FirstOrDefault(d => d.Id == historyHeader.DeliveryCharges.Id);
                                    if (delCharge != null)
                                    {
                                        var serService = allServiceRepository.Query.FirstOrDefault(s => s.Id == delCharge.ServiceId);
                                        if (serService != null)
                                        {
                                            header.ShippingCode = serService.ServiceCode;
                                            header.ShippingDescription = serService.Description;
                                            // The cost comes from the order's own ShippingCharge,
                                            // not from the charge record. Carrier and shipping
                                            // code both get the service code.
                                            header.ShippingCost = historyHeader.ShippingCharge.ToString();
                                            header.CarrierService = serService.ServiceCode;
                                        }
                                        else
                                        {
                                            header.ShippingCode = "";
                                            header.ShippingDescription = "";
                                            header.ShippingCost = "0";
                                            header.CarrierService = "";
                                        }
                                    }
                                    else
                                    {
                                        header.ShippingCode = "";
                                        header.ShippingDescription = "";
                                        header.ShippingCost = "0";
                                        header.CarrierService = "";
                                    }
                                }
                                else
                                {
                                    header.ShippingCode = "";
                                    header.ShippingDescription = "";
                                    header.ShippingCost = "0";
                                    header.CarrierService = "";
                                }
                                // The order id sent is the history header's Id, which is the same
                                // value as the row's OrderId.
                                header.OrderId = historyHeader.Id.ToString();
                                header.ContactEmail = historyHeader.User.UserEmailAddress;
                                header.DeliveryCompany = historyHeader.DeliveryName;
                                header.DeliverInstructions = historyHeader.DeliveryInstructions;
                                header.Currency = historyHeader.User.Currency.CurrencyName;
                                header.UserId = historyHeader.User.Id;
                                header.HeaderDiscount = historyHeader.DiscountAmnt.ToString();
                                header.HeaderDiscountDescription = historyHeader.DiscountText;
                                header.HeaderDiscountTaxRate = historyHeader.DiscountVatRate.ToString();
                                // The order status is passed through as the update type.
                                header.UpdateType = historyHeader.OrderStatus;
                                // Any value in OrderType sends "4"; a null OrderType sends "1".
                                header.OrderType = historyHeader.OrderType.HasValue ? "4" : "1";

                                // For status "U" the existing BODocNumber goes out as
                                // SageOrderNumber, so the service can match the order it already
                                // holds.
                                if (historyHeader.OrderStatus == "U")
                                {
                                    if (historyHeader.BODocNumber != null)
                                        header.SageOrderNumber = historyHeader.BODocNumber.ToString();
                                }

                                List<Sage1000v4.ASCARITypeLines> ASCARITypeLines = new List<Sage1000v4.ASCARITypeLines>();

                                // Builds one request line for each order history line, in the
                                // order the collection yields them.
                                foreach (var cartLine in historyHeader.UserOrderHistoryLines)
                                {
                                    ASCARITypeLinesPos ascariTypeLinesPos = new ASCARITypeLinesPos();
                                    ascariTypeLinesPos.ItemCode = cartLine.ProductDetail.ProductDetailSKUCode;
                                    // The line discount is rounded to 2 places before formatting;
                                    // for example, 3.456 is sent as 3.46.
                                    ascariTypeLinesPos.LineDiscount = Math.Round(cartLine.DiscountAmnt, 2).ToString();
                                    // A null quantity is sent as "0".
                                    ascariTypeLinesPos.Quantity = cartLine.Quantity.GetValueOrDefault().ToString();
                                    ascariTypeLinesPos.Price = cartLine.PriceListPrice.ToString();

                                    if (historyHeader.OrderStatus == "U")
                                    {
                                        if (cartLine.BODocNumber != null)
                                            ascariTypeLinesPos.SageOrderLineNumber = cartLine.BODocNumber.ToString();
                                    }
                                    // Colour is set only when the product has one; otherwise it
                                    // keeps its default.
                                    if (cartLine.ProductDetail.Colour != null)
                                    {
                                        ascariTypeLinesPos.Colour = cartLine.ProductDetail.Colour.ColourName;
                                    }
                                    // The promotion code "P" is set only when the line has both a
                                    // promotion type text and a promotion line id.
                                    if (!string.IsNullOrEmpty(cartLine.PromotionType) && cartLine.PromotionLineId.HasValue)
                                    {
                                        ascariTypeLinesPos.PromotionCode = "P";
                                    }
                                    // Build notes are added only for a built product with a
                                    // configuration history whose Notes parse as JSON. The SKU
                                    // comes first and each non-null part is joined with " | ". For
                                    // SKU ABC, build code B1, no free text and new code X, the
                                    // result is "ABC | B1 | X".
                                    if (cartLine.ProductDetail.ProductBuild != null && cartLine.ConfigurationHistoryId > 0 && cartLine.ConfigurationHistory != null && CommonUtils.IsValidJson(cartLine.Notes))
                                    {
                                        BuildNotesHelper.BuildNotes notesHelper = BuildNotesHelper.DeserializeNotes(cartLine.Notes);
                                        ascariTypeLinesPos.Notes = cartLine.ProductDetail.ProductDetailSKUCode;
                                        if (notesHelper.BuildCode != null) ascariTypeLinesPos.Notes = ascariTypeLinesPos.Notes + " | " + notesHelper.BuildCode;
                                        if (notesHelper.FreeText != null) ascariTypeLinesPos.Notes = ascariTypeLinesPos.Notes + " | " + notesHelper.FreeText;
                                        if (notesHelper.NewProductCode != null) ascariTypeLinesPos.Notes = ascariTypeLinesPos.Notes + " | " + notesHelper.NewProductCode;
                                    }
                                    // Each line's position data is wrapped in the pos member of a
                                    // line element.
                                    Sage1000v4.ASCARITypeLines ascariTypeLine = new Sage1000v4.ASCARITypeLines
                                    {
                                        pos = ascariTypeLinesPos
                                    };
                                    ASCARITypeLines.Add(ascariTypeLine);
                                }

                                Sage1000v4.ASCARITypeLines[] lines = ASCARITypeLines.ToArray();
                                ascari = new Sage1000v4.ASCARIType
                                {
                                    Header = header,
                                    Lines = lines
                                };


                                Sage1000v4.SOInboundRequest soInboundRequest = new Sage1000v4.SOInboundRequest
                                {
                                    ASCARI = ascari
                                };
                                CommonUtils commonUtils = GetCommonUtils();
                                // The serialised request is kept in order, which the finally block
                                // passes to the audit call as the outbound payload.
                                order = commonUtils.ObjectToXmlString(soInboundRequest);

                                var xml_body = order.ToString();
                                // The request XML is written to a file named by order id and the
                                // current time in yyyyMMddhhmmss form. Writing happens before the
                                // call, so the file exists even when the call throws.
                                StreamWriter streamWriter = new StreamWriter(string.Format(@"C:\NORDEMEX\Logs\" + historyHeader.Id + @"-{0:yyyyMMddhhmmss}.xml", DateTime.Now));
                                streamWriter.Write(xml_body);
                                streamWriter.Close();

                                // A SOAP fault from this call is handled by the FaultException
                                // catch; any other failure goes to the general catch.
                                soInboundResponse = serviceClient.SOInbound(soInboundRequest);


                                m_ConformationType = soInboundResponse.Conformation;
                                if (soInboundResponse != null)
                                {
                                    MessageLog.AppendLine("------ Summary -------</br>");
                                    string soNumber = "";
                                    // Only the first success code is logged.
                                    if (soInboundResponse.Conformation.success != null && soInboundResponse.Conformation.success.Any())
                                    {
                                        MessageLog.AppendLine("Success code :" + soInboundResponse.Conformation.success[0] + "</br>");
                                        logger.Info("Success code :" + soInboundResponse.Conformation.success[0]);
                                    }
                                    // Only the first SONumber is used. The Error text is checked
                                    // only when a number is present, so an error returned without
                                    // a number is not logged here.
                                    if (soInboundResponse.Conformation.SONumber != null && soInboundResponse.Conformation.SONumber.Any())
                                    {
                                        MessageLog.AppendLine("Response SONumber :" + soInboundResponse.Conformation.SONumber[0] + "</br>");
                                        logger.Info("Response SONumber :" + soInboundResponse.Conformation.SONumber[0]);
                                        soNumber = soInboundResponse.Conformation.SONumber[0];
                                        if (!string.IsNullOrEmpty(soInboundResponse.Conformation.Error))
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>" + "Error :" + soInboundResponse.Conformation.Error + "</b></br>");
                                            logger.Error("Error :" + soInboundResponse.Conformation.Error);
                                        }
                                    }
                                    // The serialised response becomes message, which the finally
                                    // block records as the inbound payload.
                                    message = commonUtils.ObjectToXmlString(soInboundResponse);
                                    // A non-empty SONumber alone makes the export successful, even
                                    // if an Error text was also returned. The row is then saved as
                                    // Processed.
                                    if (!string.IsNullOrEmpty(soNumber))
                                    {
                                        isSuccessful = true;
                                        MessageLog.AppendLine("<b style='color: green;'>" + "Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + soNumber + "</b></br>");
                                        logger.Info("Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAGE Order Number : " + soNumber);
                                        dataExchange.Status = DataExchangeStatusType.Processed;
                                        dataExchangeRepository.SaveChanges();
                                    }
                                    else
                                    {
                                        // Without a number nothing is saved here; the finally
                                        // block marks the row Error and sends the failure email.
                                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed to export Sales Order Id :" + dataExchange.OrderId + "</b></br>");
                                        logger.Error("Failed to export Sales Order Id : " + dataExchange.OrderId + " Sage Response is null.");
                                    }
                                }
                                else
                                {
                                    logger.Error("Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null.");
                                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null." + "</b></br>");
                                }
                            }
                            else
                            {
                                // An order id with no matching history header is marked Error, and
                                // no request is built.
                                dataExchange.Status = DataExchangeStatusType.Error;
                                MessageLog.AppendLine("Failed to identify Sales Order on Ecom system with sales order Id :" + dataExchange.OrderId + "</br>");
                                logger.Error("Failed to Identify Sales Order with ID : " + dataExchange.OrderId);
                            }
                        }
                        else
                        {
                            // A missing service client only logs a message here, leaving the
                            // status change to the finally block.
                            logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                            MessageLog.AppendLine("Failed to get the sage Service Reference. Please contact the administrator.</br>");
                        }
                    }
                }
                catch (FaultException fe)
                {
                    // Walks the fault detail until the first element named reason, whose text
                    // becomes the message and the log entry, and marks the row Error. If no reason
                    // element appears, message stays empty.
                    message = "";
                    MessageFault fault = fe.CreateMessageFault();
                    if (fault.HasDetail)
                    {
                        using (XmlDictionaryReader reader = fault.GetReaderAtDetailContents())
                        {
                            // End elements are consumed with ReadEndElement and every other node
                            // is stepped over with Read, so the loop moves forward until EOF or
                            // the break.
                            while (!reader.EOF)
                            {
                                if (reader.NodeType == XmlNodeType.EndElement)
                                {
                                    reader.ReadEndElement();
                                    continue;
                                }

                                string nodeName = reader.LocalName;
                                if (!string.IsNullOrEmpty(nodeName) && nodeName == "reason")
                                {
                                    var error = reader.ReadElementString();//retrieve response error message.
                                    logger.Error("Error : " + error);
                                    message = "Error on Order : " + dataExchange.OrderId + "  : " + error;
                                    MessageLog.AppendLine("<b style='color: red;'>" + "Error on Order : " + dataExchange.OrderId + " : " + error + "</b></br>");
                                    dataExchange.Status = DataExchangeStatusType.Error;
                                    break;
                                }

                                reader.Read();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The Error status is saved at once here, before the finally block runs its
                    // own updates.
                    dataExchange.Status = DataExchangeStatusType.Error;
                    dataExchangeRepository.SaveChanges();
                    logger.Error("Failed GetSOInbound request : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed GetSOInbound request." + ex + "</b></br>");
                }
                finally
                {
                    try
                    {
                        // Every outcome except a returned SONumber ends here as Error. This
                        // overrides the Failed status from the licence path, and the failure
                        // notice is sent to the company's sales email.
                        if (!isSuccessful)
                        {
                            dataExchange.Status = DataExchangeStatusType.Error;
                            var templateEmail = GetCommonUtils().GetEmailContent("Order Failure Notification", webContentRepository, companyDetail, companyDetail.CompanyEmailSales);
                            var body = templateEmail.Content;
                            // An empty template body skips the email and logs that the template
                            // path setting needs correcting.
                            if (!string.IsNullOrEmpty(body))
                            {
                                var isEmailSent = GetCommonUtils().SendOrderFailureMail(dataExchange.OrderId.ToString(), body, companyDetail, communicationRepository, templateEmail);
                                if (isEmailSent)
                                    MessageLog.AppendLine("Sent order failure mail.</br>");
                                else
                                    MessageLog.AppendLine("<b style='color: red;'>" + "Error Send Order Failure Email Notification: To : " + companyDetail.CompanyEmailSales + "." + "</b></br>");
                            }
                            else
                            {
                                logger.Error("Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup." + "</b></br>");
                            }
                        }

                        // All four counters are zeroed before the audit call, whatever the
                        // outcome.
                        dataExchange.Added = 0;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = 0;
                        // The log text is copied out because the audit call takes it by ref and
                        // may change it. The start and end times, both payloads, the row and the
                        // repositories are passed together.
                        var tempMessageLog = MessageLog.ToString();
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isSuccessful, serviceConfiguration, order, message, startDate, DateTime.Now, dataExchange,
                            ref tempMessageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                            dataExchangeMessageRepository, null, true);
                        // After Clear the builder is empty, so the comparison only skips the
                        // append when the returned text is empty too.
                        MessageLog.Clear();
                        if (MessageLog.ToString() != tempMessageLog) MessageLog.AppendLine(tempMessageLog);
                    }
                    catch (EntityException ex)
                    {
                        // Only an EntityException is caught here, and it turns the whole response
                        // to failure. Any other exception raised in this block leaves
                        // GetSOInbound.
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + ex + "</b></br>");
                        response.Success = false;
                    }
                }
                // Each order's log, including any database error text, is added to the running
                // export message.
                exportMessage += MessageLog.ToString();
            }
            // The returned message is the per-order logs joined in the order the rows were
            // processed.
            response.Message = exportMessage;
            return response;
        }
    }
}
