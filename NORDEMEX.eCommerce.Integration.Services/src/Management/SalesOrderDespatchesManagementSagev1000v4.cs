/*
 * Polls a remote SOAP service for sales order despatches and emails each customer a despatch
 * notice built from a stored template. GetSalesOrderDespatches is the only entry point: it checks
 * the service configuration, the job schedule and any unfinished earlier run, then records a
 * DataExchange row before calling the service. Each returned row passes through
 * FillInUserInformation for user, order and carrier data, then a mail is sent and
 * UpdateOrderStatus_CU reports the shipment onward. Counts, the serialized request and reply, and
 * the latest despatch timestamp are saved in the finally block. The MessageLog text shared with
 * the base class is cleared at the start and the end of each run.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Integration.Services.Helpers;
    using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using System;
    using System.ServiceModel;
    using System.Linq;
    using Helpers = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
    using System.Reflection;
    using System.Data.Entity.Core;

    /// <summary>
    /// The sales order despatches management Sage 1000 v4 sage.
    /// </summary>
    internal class SalesOrderDespatchesManagementSagev1000v4 : ManagementBase
    {
        #region private properties

        /// <summary>
        /// The constructor binds each repository below to one shared context.
        /// GetSalesOrderDespatches later rebinds the data exchange, audit, configuration and
        /// message repositories to new contexts, so those four properties do not always point at
        /// the constructor's context.
        /// </summary>
        private IUserRepository userRepository { get; set; }

        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IWebContentRepository webContentRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        private ICarrierRepository carrierRepository { get; set; }

        private ICompanyDetailRepository companyDetailRepository { get; set; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }

        private ICommunicationRepository communicationRepository { get; set; }

        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Holds the rows of the most recent reply. It is set only when a reply arrives, so a
        /// failed call leaves the rows of any earlier call in place.
        /// </summary>
        public ArrayOfGetSalesOrderDespatchesResponseTypeRowRow[] m_DespatchResponseType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesOrderDespatchesManagementSagev1000v4"/> class.
        /// </summary>
        /// <param name="eCommerceConnectionString">The e commerce connection string.</param>
        public SalesOrderDespatchesManagementSagev1000v4(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // All ten repositories are built on this single context instance.
            var context = GetNORDEMEXDbContext();

            userRepository = new UserRepository(context);
            carrierRepository = new CarrierRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            companyDetailRepository = new CompanyDetailRepository(context);
            webContentRepository = new WebContentRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(context);
            communicationRepository = new CommunicationRepository(context);
        }

        /// <summary>
        /// Gets the sales order despatches.
        /// </summary>
        /// <param name="fromDate">The from date.</param>
        /// <returns></returns>
        public NORDEMEX.eCommerce.Integration.Services.Helpers.Response GetSalesOrderDespatches(DateTime? fromDate)
        {
            // Starts as false. Each early return below sets it to true, so a disabled service, a
            // job that is not due, or a job still running all count as a successful no-op. The
            // finally block later overwrites it with the local success flag.
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response implResponse = new NORDEMEX.eCommerce.Integration.Services.Helpers.Response();
            implResponse.Success = false;

            DataExchange dataExchange = null;
            string responseDispatchMessage = string.Empty;
            string requestMessage = string.Empty;
            GetSalesOrderDespatchesType requestNew = null;
            GetSalesOrderDespatchesResponseType responseType = null;
            // Sentinel default. It is replaced with the configuration's last update stamp inside
            // the try, so it stays at 1900-01-01 only if an exception happens before that
            // assignment.
            DateTime currentDateTimeStamp = new DateTime(1900, 1, 1);
            bool success = false;
            int countSending = 0;
            int countError = 0;

            // MessageLog is shared instance state. Clearing it here keeps text from an earlier
            // call out of this call's message.
            MessageLog.Clear();

            //1. Get service and check if the service is enabled and then check the interval
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v4" && sc.ServiceName == "GetSalesOrderDespatches");
            // No enabled configuration matched the service type and name, so the method returns
            // before touching the data exchange tables.
            if (serviceConfiguration == null)
            {
                implResponse.Success = true;
                logger.Info("GetSalesOrderDespatches Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetSalesOrderDespatches Not Enabled. Please check service configuration.</br>");
                implResponse.Message = MessageLog.ToString();
                return implResponse;
            }

            // A false result from the schedule check ends the call before any data exchange record
            // is written.
            bool isReadyForRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!isReadyForRun)
            {
                implResponse.Success = true;
                logger.Info("NotRun - GetSalesOrderDespatches Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetSalesOrderDespatches Not Due to run yet.</br>");
                implResponse.Message = MessageLog.ToString();
                return implResponse;
            }

            //Test for a streuck SO job 
            var soDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress);
            // An InProgress exchange for this configuration means another run has not finished. If
            // its stamp is more than one day old, it is deleted and this run continues. For
            // example, a record stamped 25 hours ago is removed, while one stamped 2 hours ago
            // makes this call return without running.
            if (soDataExchange != null)
            {
                //it means it has been running for more than 24 hours and therefore thre vi to be some strucked SOs. 
                if (soDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    //delete the strucked SO data exchanges so they do not cause problems in the future
                    dataExchangeRepository.Delete(soDataExchange);
                    dataExchangeRepository.SaveChanges();

                }
                else
                {
                    implResponse.Success = true;
                    logger.Info("NotRun - GetSalesOrderDespatches still running.");
                    MessageLog.AppendLine("NotRun - GetSalesOrderDespatches still running.</br>");
                    implResponse.Message = MessageLog.ToString();
                    return implResponse;
                }
            }

            // Everything from here on is wrapped so that the finally block always writes the
            // exchange summary, even when the remote call or row processing throws.
            try
            {
                dataExchange = new DataExchange();
                var exchangeContext = GetNORDEMEXDbContext();
                // The data exchange repository is rebound to a context from a further
                // GetNORDEMEXDbContext call before the new exchange record is added and saved.
                dataExchangeRepository = new DataExchangeRepository(exchangeContext);

                // prepare the first save
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetSalesOrderDespatches", "Sagev1000v4");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                // Seeds the running latest timestamp with the configuration's stored value, so a
                // reply with no later DespatchChangeDate keeps the stored value.
                currentDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                dataExchangeRepository.Add(dataExchange);
                // Saving here, before the remote call, makes this run visible as an exchange
                // record. That is what the stuck-job check above looks for on the next run.
                dataExchangeRepository.SaveChanges();

                // 2.1 now authenticate the web service
                var serviceIntegration = GetSagev1000v4Integration();
                ServiceClient serviceReference = null;
                serviceReference = serviceIntegration.GetSage1000v4ServiceReference();
                // A null client skips the request entirely, and the run ends with success false.
                if (serviceReference != null)
                {
                    try
                    {
                        DateTime compareDate = new DateTime(1900, 1, 1);
                        // An explicit fromDate overrides the configuration's last update date as
                        // the lower bound sent to the service.
                        if (!fromDate.HasValue)
                        {
                            compareDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("GetSalesOrderDespatches", "Sagev1000v4");
                        }
                        else
                        {
                            compareDate = fromDate.Value;
                        }

                        // The date is sent as year-month-day with dashes, a space, then hours,
                        // minutes and seconds as six digits with no separators, then a dot and
                        // three digits of milliseconds.
                        requestNew = new GetSalesOrderDespatchesType()
                        {
                            UpdateDate = compareDate.ToString("yyyy-MM-dd HHmmss.fff")
                        };
                        responseType = serviceReference.GetSalesOrderDespatches(requestNew);
                    }
                    catch (FaultException fex)
                    {
                        // A SOAP fault marks the exchange as Error. The fault text placed in
                        // responseDispatchMessage is what gets saved, because responseType stays
                        // null and is not serialized later.
                        success = false;
                        responseDispatchMessage = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + fex.Message);
                        logger.Error("SOAP Message Reason : " + fex.Reason?.ToString());
                        responseDispatchMessage = "SOAP Error Message : " + fex.Message + " , SOAP Error Reason : " + fex.Reason?.ToString();
                        // fill in dispatch exchange information.
                        dataExchange.Status = DataExchangeStatusType.Error;
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are only logged here. responseType stays null, so
                        // control falls into the "Reply is null" branch below, which sets success
                        // to false.
                        logger.Error("Failed GetSalesOrderDespatches request." + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request." + ex + "</b><br>");
                    }

                    // A non-null reply makes the run successful even if every row later fails. Row
                    // failures only raise countError.
                    if (responseType != null)
                    {
                        implResponse.Success = true;
                        m_DespatchResponseType = responseType.GetSalesOrderDespatchesResult;
                        success = true;

                        // An empty result array leaves both counters at zero and success true.
                        if (responseType.GetSalesOrderDespatchesResult.Any())
                        {
                            success = true;
                            foreach (ArrayOfGetSalesOrderDespatchesResponseTypeRowRow item in responseType.GetSalesOrderDespatchesResult)
                            {
                                bool bReturn = false;
                                // FillInUserInformation returns a detail object on each path.
                                // bContinue carries its verdict on whether the row has enough data
                                // to mail.
                                Helpers.ManagementOrderDespatchDetail orderDetails = FillInUserInformation(item);
                                if (orderDetails != null)
                                {
                                    bReturn = orderDetails.bContinue;
                                }

                                if (bReturn)
                                {
                                    // The first company detail row supplies the footer values and
                                    // is passed to the template and mail helpers. It is read again
                                    // for each despatch row.
                                    CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
                                    CommunicationData communicationData = new CommunicationData();
                                    string subject = "Order Despatch Notification";
                                    // A parsable, later DespatchChangeDate raises
                                    // currentDateTimeStamp to it. After the loop the variable holds
                                    // the latest date of the rows that reached this point, and that
                                    // value is handed to UpdateSystemConfigurationAndDataExchange as
                                    // the latest timestamp.
                                    DateTime despatchChangeDate;
                                    if (DateTime.TryParse(item.DespatchChangeDate, out despatchChangeDate) && despatchChangeDate > currentDateTimeStamp)
                                        currentDateTimeStamp = despatchChangeDate;
                                    // The "Order Despatch" template is fetched for each row, with
                                    // the recipient's address passed in.
                                    ManagementWebContent mWebCont = GetCommonUtils().GetEmailContent("Order Despatch", webContentRepository, companyDetail,orderDetails.EmailAddress);

                                    string messageToSend = mWebCont.Content;
                                    // An empty template counts the row as an error and sends
                                    // nothing. The timestamp above has already been raised for it.
                                    if (!string.IsNullOrEmpty(messageToSend))
                                    {
                                        // string.Replace with a null replacement removes the
                                        // placeholder. For example, a row with no ShipRef leaves
                                        // the detail's ShipRef null, so "@ShipRef" disappears from
                                        // the text.
                                        messageToSend = messageToSend.Replace("@UserName", orderDetails.UserName);
                                        messageToSend = messageToSend.Replace("@OrderNO", orderDetails.OrderNO);
                                        messageToSend = messageToSend.Replace("@DespatchDate", orderDetails.DespatchDate);
                                        messageToSend = messageToSend.Replace("@Shipper", orderDetails.Shipper);
                                        messageToSend = messageToSend.Replace("@TrackingURL", orderDetails.TrackingURL);
                                        messageToSend = messageToSend.Replace("@ShipRef", orderDetails.ShipRef);
                                        // Without a company detail row, the three footer
                                        // placeholders stay in the message as literal text.
                                        if (companyDetail != null)
                                        {
                                            messageToSend = messageToSend.Replace("@FooterCompany", companyDetail.CompanyName);
                                            messageToSend = messageToSend.Replace("@FooterNumber", companyDetail.CompanyTelephone);
                                            messageToSend = messageToSend.Replace("@FooterEmail", companyDetail.CompanyEmailSales);
                                        }

                                        communicationData.CommunicationStatus = (int)CommunicationStatusType.InProgress;
                                        communicationData.CommunicationType = (int)CommunicationType.OrderDespatchNotification;
                                        communicationData.SubjectText = subject;
                                        communicationData.MessageText = messageToSend;
                                        communicationData.UserName = orderDetails.UserName;
                                        communicationData.EmailAddress = orderDetails.EmailAddress;
                                        // Market place users get no mail. bReturn keeps its true
                                        // value from bContinue, so they are counted as sent and
                                        // their order status is still updated.
                                        if (!orderDetails.isMarketPlaceUser)
                                            bReturn = GetCommonUtils().SendMail(communicationRepository, communicationData, subject, messageToSend, companyDetail, mWebCont);

                                        // Only a row that got this far and was mailed, or skipped
                                        // as a market place user, reaches UpdateOrderStatus_CU.
                                        if (bReturn)
                                        {
                                            countSending = countSending + 1;

                                            #region CU Changes
                                            // Updating order status in CU
                                            UpdateOrderStatus_CU(item);

                                            #endregion
                                        }
                                        else
                                        {
                                            countError = countError + 1;
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + item.UserCode + "</b><br>");
                                            logger.Error("Failed to send mail to user UserCode : " + item.UserCode);
                                        }
                                    }
                                    else
                                    {
                                        countError = countError + 1;
                                        logger.Error("Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup. : UserCode : " + item.UserCode + "</b><br>");
                                    }
                                }
                                else
                                {
                                    // Rows rejected by FillInUserInformation land here.
                                    // FillInUserInformation has already logged the specific
                                    // reason.
                                    countError = countError + 1;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + item.UserCode + "</b><br>");
                                    logger.Error("Failed to send mail to user UserCode : " + item.UserCode);
                                }
                            }
                        }
                    }
                    else
                    {
                        success = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request. Reply is null.</b><br>");
                        logger.Error("Failed GetSalesOrderDespatches request. Reply is null.");
                    }

                }
                else
                {
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                success = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {

                // A context from a further GetNORDEMEXDbContext call backs the four repositories
                // used for the closing bookkeeping, replacing the repositories used during the
                // run.
                var context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);

                string strBr = string.Empty;
                // For example, 3 mailed rows and 1 failed row give the lines "Number of send mail
                // users :3" and "Number of users failed to send mail :1". The closing "Please
                // check..." line goes only into SummaryMessage, not into MessageLog.
                strBr += "------ Summary -------<br>";
                strBr = strBr + "<b style='color: green;'>Number of send mail users :" + countSending.ToString() + "</b><br>";
                strBr = strBr + "<b style='color: red;'>Number of users failed to send mail :" + countError.ToString() + "</b><br>";

                MessageLog.AppendLine(strBr);
                strBr = strBr + "Please check data exchange records for more details.<br>";
                implResponse.SummaryMessage = strBr;

                var commonUtils = GetCommonUtils();

                // get messages as strings to be saved.
                if (requestNew != null)
                {
                    requestMessage = commonUtils.ObjectToXmlString(requestNew);
                }

                if (responseType != null)
                {
                    responseDispatchMessage = commonUtils.ObjectToXmlString(responseType);
                }

                #region share records between bulk/API

                try
                {
                    // Sent mails are recorded as Added and failed rows as Failed. Nothing is ever
                    // recorded as updated or deleted.
                    dataExchange.Added = countSending;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = countError;

                    // Message starts as a copy of the full log and is passed by ref. If the helper
                    // changes it, the whole changed string, previous log text included, is
                    // appended to MessageLog and logged as an error.
                    string Message = MessageLog.ToString();

                    // The success flag, the run start time and the highest despatch timestamp seen
                    // are passed on together with the exchange record and the rebound
                    // repositories.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, requestMessage, responseDispatchMessage, this.startDate,
                        currentDateTimeStamp, dataExchange, ref Message, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                        dataExchangeMessageRepository, null, true);
                    if (MessageLog.ToString() != Message)
                    {
                        MessageLog.AppendLine(Message);
                        logger.Error(Message);
                    }

                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    implResponse.Success = false;
                    success = false;
                }

                // The final result follows the local success flag, so the true set when the reply
                // arrived is overwritten by any later database failure.
                implResponse.Success = success;
                implResponse.Message = MessageLog.ToString();
                MessageLog.Clear();

                #endregion
            }

            return implResponse;
        }

        /// <summary>
        /// Updates the order status cu.
        /// </summary>
        /// <param name="item">The despatch item.</param>
        private void UpdateOrderStatus_CU(ArrayOfGetSalesOrderDespatchesResponseTypeRowRow item)
        {
            // The row's CustomerCode is used as the e-commerce order id.
            string ecommerceOrderId = item.CustomerCode;
            if (string.IsNullOrEmpty(ecommerceOrderId))
                MessageLog.AppendLine("<b style='color: red;'>Order status failed to be updated in CU for Order : CustomerCode is null.</b></br>");
            else
            {
                //Cross-checking customerCode
                var uoh = userOrderHistoryHeaderRepository.Query.Where(uohh => uohh.Id.ToString() == ecommerceOrderId.Trim() &&
                                                                         (uohh.OrderType == OrderType.Ecommerce ||
                                                                                    uohh.OrderType == OrderType.Reorder)).FirstOrDefault();

                // When no header matches, the method returns without adding anything to the log.
                if (uoh != null)
                {
                    MessageLog.AppendLine("<b>Start updating status in CU for Order : " + item.OrderNo + "</b></br>");
                    string remoteOrderId = uoh.OrderReference;
                    string orderType = string.Empty;

                    // Sends the enum name of the matched order type, so only those two names reach
                    // OrderStatusUpdate.
                    if (uoh.OrderType == OrderType.Ecommerce) orderType = OrderType.Ecommerce.ToString();
                    else orderType = OrderType.Reorder.ToString();

                    // The shipment reference goes into ShipmentMethod and the shipper into
                    // CarrierName. RemoteOrderId comes from the header's OrderReference.
                    ChannelUtility.ShippingDetails itemShip = new ChannelUtility.ShippingDetails()
                    {
                        RemoteOrderId = remoteOrderId,
                        EcommerceOrderId = uoh.Id,
                        ShipmentMethod = item.ShipRef,
                        CarrierName = item.Shipper
                    };

                    // A new OrderManagementCU is created for each despatch row, using this
                    // instance's connection string.
                    var orderManagementCU = new OrderManagementCU(ECommerceConnectionString);
                    var responseCU = orderManagementCU.OrderStatusUpdate(itemShip, orderType);

                    // Success or failure is only written to MessageLog. The caller's counters and
                    // success flag are not affected.
                    if (responseCU.bOperationStatusFinal)
                        MessageLog.AppendLine("<b style='color: green;'>Order status updated to complete in CU for Order : " + item.OrderNo + "</b></br>");
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Errors  : " + responseCU.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>Order status failed to be updated in CU for Order : " + item.OrderNo + "</b></br>");
                    }
                }
            }
           
        }

        /// <summary>
        /// Fills the in user information.
        /// </summary>
        /// <param name="sageDetail">The sage detail.</param>
        /// <returns></returns>
        private Helpers.ManagementOrderDespatchDetail FillInUserInformation(ArrayOfGetSalesOrderDespatchesResponseTypeRowRow sageDetail)
        {
            // This builds the mail and tracking details for one despatch row. A failed check or an
            // exception sets nFlag to false, and nFlag is what bContinue ends up holding.
            Helpers.ManagementOrderDespatchDetail returnDetail = new Helpers.ManagementOrderDespatchDetail();
            // The market place flag defaults to false, so it stays false when the user lookup
            // fails or throws.
            returnDetail.isMarketPlaceUser = false;
            bool nFlag = true;
            try
            {
                // An empty UserCode fails the row, but the remaining fields are still checked so
                // each problem is logged.
                if (!string.IsNullOrEmpty(sageDetail.UserCode))
                {
                    // The user name is matched without regard to case or surrounding spaces on
                    // either side.
                    var user = userRepository.Query.Where(s => s.UserName.ToLower().Trim() == sageDetail.UserCode.ToLower().Trim()).FirstOrDefault();
                    if (user != null)
                    {
                        // Flag values "Z" and "E" mark a market place user, and
                        // GetSalesOrderDespatches skips mailing for those users.
                        if (user.UserTypeFlag == "Z" || user.UserTypeFlag == "E") returnDetail.isMarketPlaceUser = true;
                        // The greeting name is the user's first name, and that value later
                        // replaces "@UserName" and is stored on the communication record.
                        returnDetail.UserName = user.FirstName;
                        if (!string.IsNullOrEmpty(user.UserEmailAddress))
                        {
                            returnDetail.EmailAddress = user.UserEmailAddress;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>EmailAddress is empty for userCode : " + sageDetail.UserCode + "</b><br>");
                            logger.Error("EmailAddress is empty for userCode : " + sageDetail.UserCode);
                            nFlag = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>user not found for userCode : " + sageDetail.UserCode + "</b><br>");
                        logger.Error("user not found for userCode : " + sageDetail.UserCode);
                        nFlag = false;
                    }
                }
                else
                {
                    nFlag = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order UserCode is empty : </b><br>");
                    logger.Error("Failed to check Despatch order UserCode is empty : ");
                }

                if (!string.IsNullOrEmpty(sageDetail.OrderNo))
                {
                    returnDetail.OrderNO = sageDetail.OrderNo;
                }
                else
                {
                    nFlag = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode + "</b><br>");
                    logger.Error("Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode);
                }

                // An empty Shipper does not fail the row, and TrackingURL stays unset. A shipper
                // that is given but unknown, or whose carrier has no tracking URL, does fail it.
                if (!string.IsNullOrEmpty(sageDetail.Shipper))
                {
                    returnDetail.Shipper = sageDetail.Shipper;

                    // The carrier is looked up by name without regard to case or surrounding
                    // spaces.
                    var carrier = carrierRepository.Query.Where(s => s.CarrierName.ToLower().Trim() == sageDetail.Shipper.ToLower().Trim()).FirstOrDefault();
                    if (carrier != null)
                    {
                        if (!string.IsNullOrEmpty(carrier.TrackingURL))
                        {
                            returnDetail.TrackingURL = carrier.TrackingURL;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>TrackingURL is empty for Shipper : " + sageDetail.Shipper + "</b><br>");
                            logger.Error("TrackingURL is empty for Shipper : " + sageDetail.Shipper);
                            nFlag = false;
                        }

                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>carrier not found for Shipper : " + sageDetail.Shipper + "</b><br>");
                        logger.Error("carrier not found for Shipper : " + sageDetail.Shipper);
                        nFlag = false;
                    }

                }

                // ShipRef, OrderDate and DespatchDate are optional. Empty values leave the fields
                // unset without affecting nFlag.
                if (!string.IsNullOrEmpty(sageDetail.ShipRef))
                {
                    returnDetail.ShipRef = sageDetail.ShipRef;
                }


                if (!string.IsNullOrEmpty(sageDetail.OrderDate))
                {
                    returnDetail.OrderDate = sageDetail.OrderDate;
                }

                if (!string.IsNullOrEmpty(sageDetail.DespatchDate))
                {
                    returnDetail.DespatchDate = sageDetail.DespatchDate;
                }

            }
            catch (Exception ex)
            {
                // Any exception during the lookups fails the row. Fields filled before the
                // exception stay set on the returned object.
                nFlag = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + ex + "</b><br>");
                logger.Error("Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + ex);
            }
            returnDetail.bContinue = nFlag;
            return returnDetail;
        }
    }
}
