/*
 * Pulls sales order despatch rows from the Sagev1000v3 service client and, for each row, either
 * emails the customer a despatch notice or, for an OrderType.Amazon or OrderType.Ebay order, sends
 * a shipped status through OrderManagementCU. GetSalesOrderDespatches is the entry point: it
 * checks for an enabled service configuration, the run schedule and any exchange still marked
 * running, then records a new DataExchange, calls the service from a stored or given date, and
 * walks the reply rows. FillDespatchData turns each row into a ManagementOrderDespatchDetail by
 * looking up the user, a matching order and the carrier, and flags whether the row may continue.
 * The inherited MessageLog gathers HTML-formatted progress from all three methods and is copied
 * into the response. The finally block saves counts, request and reply XML and the new watermark
 * date through fresh database contexts.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using AutoMapper;
using log4net;
using NORDEMEX.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using ServiceClient = NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ServiceClient;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class SalesOrderDespatchesManagementSagev1000v3 : ManagementBase
    {
        #region Declarations

        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //repositories
        private IUserRepository userRepository { get; set; }
        /// <summary>
        /// All repositories start on the one context built in the constructor;
        /// GetSalesOrderDespatches later moves several of them onto new contexts, so after a run
        /// those no longer share a context with the rest.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ICarrierRepository carrierRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        /// <summary>
        /// Public copy of the rows from the last reply that came back non-null; a run whose reply
        /// is null leaves the previous rows in place.
        /// </summary>
        public ArrayOfGetSalesOrderDespatchesResponseTypeRowRow[] m_DespatchResponseType { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Builds one NORDEMEXDbContext and hands it to every repository, so queries and saves made
        /// through them share that context until a run replaces some of them.
        /// </summary>
        public SalesOrderDespatchesManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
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
        #endregion

        #region Sales Order Despatches Date Method

        /// <summary>
        /// Runs one despatch import and returns a Response whose Success and Message describe the
        /// run; fromDate, when given, replaces the stored last-update date as the point from which
        /// the service returns despatches. Calls stopped by the guards below return early with
        /// Success true and write no DataExchange; every other call ends in the finally block,
        /// which updates the exchange record whatever happened.
        /// </summary>
        public Helpers.Response GetSalesOrderDespatches(DateTime? fromDate = null)
        {
            var response = new Helpers.Response();

            //out of the box response is false.
            response.Success = false;
            DataExchange dataExchange = null;
            string outputXml = string.Empty;
            string inputXml = string.Empty;
            GetSalesOrderDespatchesType GetSalesOrderDespatchesType = null;
            GetSalesOrderDespatchesResponseType GetSalesOrderDespatchesResponseType = null;

            // Watermark passed to the update in the finally block; it is replaced by the
            // configuration's stored value early in the try, and only keeps this default when the
            // try fails before that.
            DateTime lastServiceUpdate = new DateTime(1900, 1, 1);
            bool bSuccess = false;

            // These two counters feed the summary, DataExchange.Added and DataExchange.Failed;
            // each reply row that is processed raises exactly one of them.
            int NumbersOfSendMailSuccessful = 0;
            int NumbersOfFailedSendMail = 0;

            // MessageLog lives on the instance rather than the method, so text left by an earlier
            // call is dropped first.
            MessageLog.Clear();

            // Get Service Configuration
            var configuration = serviceConfigurationRepository.Query
                .FirstOrDefault(sc => sc.Enabled == true
                && sc.ServiceType.ToUpper() == "Sagev1000v3"
                && sc.ServiceName == "GetSalesOrderDespatches"
                );

            // No enabled matching configuration is reported as a successful no-op, not as an
            // error.
            if (configuration == null)
            {
                response.Success = true;
                logger.Info("GetSalesOrderDespatches Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetSalesOrderDespatches Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // Check run time..
            var bJobRuntimeOk = GetCommonUtils().GetJobRunTime(configuration);
            // GetJobRunTime decides from the configuration whether the job is due; a run that is
            // not due also reports success.
            if (!bJobRuntimeOk)
            {
                response.Success = true;
                logger.Info("NotRun - GetSalesOrderDespatches Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetSalesOrderDespatches Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // If a service already is running then do not run the service again...
            var serviceStillRunning = dataExchangeRepository.Query
                .FirstOrDefault(d => d.ServiceConfigurationId == configuration.Id
                                     && d.Status == DataExchangeStatusType.Running);

            // A Running exchange for this configuration blocks the run unless its timestamp is
            // more than a day old; then it is deleted as stale and this run goes ahead. Example: a
            // record stamped 30 hours ago is removed, while one stamped 5 hours ago makes this
            // call return early.
            if (serviceStillRunning != null)
            {
                if (serviceStillRunning.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(serviceStillRunning);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - GetSalesOrderDespatches still running.");
                    MessageLog.AppendLine("NotRun - GetSalesOrderDespatches still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }


            // Everything from creating the exchange record to processing rows sits in this try so
            // that the finally block can always close the record and store the log.
            try
            {
                // Instantiate...
                dataExchange = new DataExchange();

                // Need to use new data context. because when some exception happens database transaction will fail..
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                // Only the data exchange repository moves to the new context here; the
                // repositories used while processing rows stay on the constructor's context.
                dataExchangeRepository = new DataExchangeRepository(context);

                // Initialize export data exchange....
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUsers", "Sagev1000v3");
                dataExchange.ServiceConfigurationId = configuration.Id;
                // Starting the watermark at the stored value means a run whose rows carry no later
                // date saves the same value back.
                lastServiceUpdate = configuration.LatestServiceUpdateDateTimeStamp;
                // Add data exchange...
                dataExchangeRepository.Add(dataExchange);
                // Saving now stores the exchange record before the remote call, so the finally
                // block updates an existing record.
                dataExchangeRepository.SaveChanges();


                //Get Reference to Sage service
                Sagev1000v3ServiceIntegration sagev1000v3Integration = GetSagev1000v3Integration();
                ServiceClient Sage1000v3Client = null;
                // A null client skips the call, and the run ends as a failure through the else
                // branch further down.
                Sage1000v3Client = sagev1000v3Integration.GetSage1000v3ServiceReference();

                if (Sage1000v3Client != null)
                {
                    //Calling Sage service with proxy
                    try
                    {
                        DateTime UpdateDate = new DateTime(1900, 1, 1); ;
                        // The caller's fromDate wins; otherwise the last update stored for this
                        // service name and type is used.
                        if (fromDate == null)
                        {
                            UpdateDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("GetSalesOrderDespatches", "Sagev1000v3");
                        }
                        else
                        {
                            UpdateDate = (DateTime)fromDate;
                        }
                        // The date goes over as text: four-digit year, month and day joined by
                        // dashes, a space, then the time with no separators plus milliseconds, so
                        // a time of 14:05:09.250 is sent as 140509.250.
                        GetSalesOrderDespatchesType =
                            new GetSalesOrderDespatchesType
                            {
                                UpdateDate = UpdateDate.ToString("yyyy-MM-dd HHmmss.fff")
                            };
                        // If the call throws, GetSalesOrderDespatchesResponseType stays null,
                        // which sends control to the null-reply branch below, where the run is
                        // marked failed.
                        GetSalesOrderDespatchesResponseType =
                                Sage1000v3Client.GetSalesOrderDespatches(GetSalesOrderDespatchesType);

                    }
                    catch (FaultException soapEx)
                    {
                        // For a SOAP fault the fault text is kept in outputXml; because the reply
                        // stays null, the finally block does not overwrite it, so the fault text
                        // is what gets stored as output.
                        bSuccess = false;
                        outputXml = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + soapEx.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + soapEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + soapEx.Message);
                        logger.Error("SOAP Message Reason : " + soapEx.Reason?.ToString());
                        outputXml = "SOAP Error Message : " + soapEx.Message + " , SOAP Error Reason : " + soapEx.Reason?.ToString();
                        // Only SOAP faults set the exchange status to Failed here; the general
                        // catch below leaves the status unchanged.
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception e)
                    {
                        // Other call errors are only logged; the run still ends as failed because
                        // the reply remains null.
                        logger.Error("Failed GetSalesOrderDespatches request." + e);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request." + e + "</b><br>");
                    }

                    //processing sage reply..
                    if (GetSalesOrderDespatchesResponseType != null)
                    {
                        // A non-null reply makes the run successful however many rows fail later;
                        // per-row problems show only in the counters and the log.
                        response.Success = true;
                        m_DespatchResponseType = GetSalesOrderDespatchesResponseType.GetSalesOrderDespatchesResult;
                        bSuccess = true;
                        //Process....
                        if (GetSalesOrderDespatchesResponseType.GetSalesOrderDespatchesResult.Any())
                        {
                            bSuccess = true;
                            // A row that fails a check is counted and the loop moves on to the
                            // next row.
                            foreach (ArrayOfGetSalesOrderDespatchesResponseTypeRowRow sageDetail in GetSalesOrderDespatchesResponseType.GetSalesOrderDespatchesResult)
                            {
                                bool bIsDataOK = false;
                                // FillDespatchData always returns an object, and its bContinue
                                // tells whether every required check for the row passed.
                                CommonClasses.ManagementOrderDespatchDetail despatchDetails = FillDespatchData(sageDetail);
                                if (despatchDetails != null)
                                {
                                    bIsDataOK = despatchDetails.bContinue;
                                }

                                if (bIsDataOK)
                                {
                                    // The first company detail row supplies the email footer and
                                    // is read again for each valid row; it is null when the table
                                    // is empty.
                                    CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();


                                    CommunicationData communicationData = new CommunicationData();
                                    var subject = "Order Despatch Notification";
                                    // Each valid row with a parsable, later DespatchChangeDate
                                    // raises the watermark to it, so the value saved at the end
                                    // is the latest date of the valid rows.
                                    DateTime parsedChangeDate;
                                    if (DateTime.TryParse(sageDetail.DespatchChangeDate, out parsedChangeDate) && parsedChangeDate > lastServiceUpdate)
                                        lastServiceUpdate = parsedChangeDate;

                                    //Get the web content...
                                    var externalContent = GetCommonUtils().GetEmailContent("Order Despatch", webContentRepository, companyDetail, despatchDetails.EmailAddress);
                                    // The template is looked up under the "Order Despatch" key
                                    // with the company and recipient address; empty Content is
                                    // counted as a failed mail, reported with the template path
                                    // message below.
                                    var content = externalContent.Content;

                                    if (!string.IsNullOrEmpty(content))
                                    {
                                        // Placeholders are filled by plain string replacement; a
                                        // field that was never set, such as TrackingURL for a row
                                        // with no shipper, is null, and Replace with a null value
                                        // removes the placeholder from the text.
                                        content = content.Replace("@UserName", despatchDetails.UserName);
                                        content = content.Replace("@OrderNO", despatchDetails.OrderNO);
                                        content = content.Replace("@DespatchDate", despatchDetails.DespatchDate);
                                        content = content.Replace("@Shipper", despatchDetails.Shipper);
                                        content = content.Replace("@TrackingURL", despatchDetails.TrackingURL);
                                        content = content.Replace("@ShipRef", despatchDetails.ShipRef);

                                        // Without a company detail row the footer placeholders
                                        // stay in the text unchanged.
                                        if (companyDetail != null)
                                        {
                                            content = content.Replace("@FooterCompany", companyDetail.CompanyName);
                                            content = content.Replace("@FooterNumber", companyDetail.CompanyTelephone);
                                            content = content.Replace("@FooterEmail", companyDetail.CompanyEmailSales);
                                        }

                                        //send mail...
                                        communicationData.CommunicationStatus = (int)CommunicationStatusType.Brodcast;
                                        // The same subject and content are stored on
                                        // CommunicationData and passed to SendMail with it.
                                        communicationData.CommunicationType = (int)CommunicationType.OrderDespatchNotification;
                                        communicationData.SubjectText = subject;
                                        communicationData.MessageText = content;
                                        communicationData.UserName = despatchDetails.UserName;
                                        communicationData.EmailAddress = despatchDetails.EmailAddress;

                                        // Marketplace rows skip SendMail, so bIsDataOK keeps its
                                        // true value from bContinue and they go straight to the
                                        // status update below.
                                        if (!despatchDetails.isMarketPlaceUser)
                                            bIsDataOK = GetCommonUtils().SendMail(communicationRepository, communicationData,
                                                subject, content, companyDetail, externalContent);

                                        if (bIsDataOK)
                                        {
                                            // A marketplace row counts as successful even when
                                            // UpdateOrderStatus_CU fails, since that method only
                                            // writes to the log and returns nothing.
                                            if (despatchDetails.isMarketPlaceUser)
                                                UpdateOrderStatus_CU(despatchDetails);
                                            else
                                            {
                                                MessageLog.AppendLine("Mail send successfully to user UserCode : " + sageDetail.UserCode + "<br>");
                                                logger.Info("Mail send successfully to user UserCode : " + sageDetail.UserCode);
                                            }

                                            NumbersOfSendMailSuccessful = NumbersOfSendMailSuccessful + 1;
                                        }
                                        else
                                        {
                                            NumbersOfFailedSendMail = NumbersOfFailedSendMail + 1;
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + sageDetail.UserCode + "</b><br>");
                                            logger.Error("Failed to send mail to user UserCode : " + sageDetail.UserCode);
                                        }
                                    }
                                    else
                                    {
                                        // Empty template content fails the row without any mail
                                        // being attempted.
                                        NumbersOfFailedSendMail = NumbersOfFailedSendMail + 1;
                                        logger.Error("Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup. : UserCode : " + sageDetail.UserCode + "</b><br>");
                                    }
                                }
                                else
                                {
                                    // Rows rejected by FillDespatchData count as failed mails; the
                                    // reasons were already written to the log there.
                                    NumbersOfFailedSendMail = NumbersOfFailedSendMail + 1;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + sageDetail.UserCode + "</b><br>");
                                    logger.Error("Failed to send mail to user UserCode : " + sageDetail.UserCode);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the service call threw or returned null.
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request. Reply is null.</b><br>");
                        logger.Error("Failed GetSalesOrderDespatches request. Reply is null.");
                    }
                }
                else
                {
                    // With no client the service is never called, so request and reply XML both
                    // stay empty in the finally block.
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator.");
                }
            }

            catch (Exception e)
            {
                // Any exception not handled inside, such as one from InitializeDataExchange or the
                // first SaveChanges, marks the run failed; the counters keep whatever they had
                // reached.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }


            finally
            {
                // Need to use new data context. because when some exception happens database transaction will fail..
                var context = GetNORDEMEXDbContext();

                //update repositories with data context
                dataExchangeRepository = new DataExchangeRepository(context);
                // The four repositories handed to the update below all share this new context.
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);

                string summaryMessagecommon = string.Empty;
                // Example: with 3 mailed rows and 1 failed row, the header is followed by a green
                // line ending in 3 and a red line ending in 1.
                summaryMessagecommon = summaryMessagecommon + "------ Summary -------<br>";
                summaryMessagecommon = summaryMessagecommon + "<b style='color: green;'>Number of send mail users :" + NumbersOfSendMailSuccessful.ToString() + "</b><br>";
                summaryMessagecommon = summaryMessagecommon + "<b style='color: red;'>Number of users failed to send mail :" + NumbersOfFailedSendMail.ToString() + "</b><br>";
                MessageLog.AppendLine(summaryMessagecommon);

                // This closing hint is added after the summary was appended to MessageLog, so it
                // appears only in SummaryMessage.
                summaryMessagecommon = summaryMessagecommon + "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessagecommon;

                //update service configurations and data exchange..

                CommonUtils commonUtils = GetCommonUtils();
                // Request and reply are serialized only if they exist; when the reply is null,
                // outputXml keeps any SOAP fault text set earlier or stays empty.
                if (GetSalesOrderDespatchesType != null)
                {
                    //Log request did succeed....
                    inputXml = commonUtils.ObjectToXmlString(GetSalesOrderDespatchesType);
                }
                if (GetSalesOrderDespatchesResponseType != null)
                {
                    //Log response did succeed....
                    outputXml = commonUtils.ObjectToXmlString(GetSalesOrderDespatchesResponseType);
                }

                // Update DataExchange Details
                try
                {
                    // Only additions and failures are counted; Updated and Deleted are always
                    // reported as zero.
                    dataExchange.Added = NumbersOfSendMailSuccessful;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = NumbersOfFailedSendMail;

                    // The log is passed by ref as a string, so the update can hand back a changed
                    // version.
                    string MessageLogString = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess, configuration, inputXml,
                            outputXml, startDate, lastServiceUpdate, dataExchange, ref MessageLogString, dataExchangeRepository,
                            dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    // When the returned text differs from the current log, it is appended to the
                    // log and also written as an error, so messages produced by the update are
                    // kept.
                    if (MessageLog.ToString() != MessageLogString)
                    {
                        MessageLog.AppendLine(MessageLogString);
                        logger.Error(MessageLogString);
                    }
                }
                catch (EntityException e)
                {
                    // Only EntityException is handled here; it turns the run into a failure and
                    // still lets the log be copied into the response below.
                    logger.Error("Database operation failed : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + e + "</b></br>");
                    response.Success = false;
                    bSuccess = false;
                }

                // Runs after either a try or a catch
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // Clearing after the copy leaves the instance ready for the next call.
                MessageLog.Clear();
            }



            return response;
        }

        /// <summary>
        /// Sends the shipper and shipment reference of a marketplace order to OrderManagementCU and
        /// writes the outcome to MessageLog; it returns nothing, so the caller cannot tell whether
        /// the update worked.
        /// </summary>
        private void UpdateOrderStatus_CU(CommonClasses.ManagementOrderDespatchDetail despatchDetails)
        {
            // FillDespatchData sets isMarketPlaceUser and EcommerceOrder together, so the current
            // caller does not reach this branch; it logs a failure instead of dereferencing a null
            // order.
            if (despatchDetails.EcommerceOrder == null)
                MessageLog.AppendLine("<b style='color: red;'>Order status failed to be updated in CU for Order : CustomerCode is null, OrderReferance is null.</b></br>");
            else
            {
                MessageLog.AppendLine("<b>Start updating status in CU for Order : " + despatchDetails.EcommerceOrder.Id.ToString() + "</b></br>");

                // A reference that SplitAndTrim splits on '|' into exactly two parts sends its
                // first part as the remote order id; any other reference is sent whole, trimmed.
                // Example: "R1|R2" sends R1, while FillDespatchData matched the row against the
                // last part, R2.
                var orderReference =
                    despatchDetails.EcommerceOrder.OrderReference.SplitAndTrim('|').Count() == 2
                        ? despatchDetails.EcommerceOrder.OrderReference.SplitAndTrim('|').FirstOrDefault()
                        : despatchDetails.EcommerceOrder.OrderReference.Trim();

                var siteType = string.Empty;
                // Every order type other than Ebay is treated as Amazon here.
                if (despatchDetails.EcommerceOrder.OrderType == OrderType.Ebay)
                    siteType = OrderType.Ebay.ToString();
                else
                    siteType = OrderType.Amazon.ToString();

                // ShipRef is sent as ShipmentMethod and the row's Shipper as CarrierName.
                ChannelUtility.ShippingDetails shippingDetail = new ChannelUtility.ShippingDetails()
                {
                    RemoteOrderId = orderReference,
                    EcommerceOrderId = despatchDetails.EcommerceOrder.Id,
                    ShipmentMethod = despatchDetails.ShipRef,
                    CarrierName = despatchDetails.Shipper
                };
                // A new OrderManagementCU is built on each call from the connection string this
                // instance was given.
                var OrderManagement_CU = new OrderManagementCU(ECommerceConnectionString);
                var updateorder_CU = OrderManagement_CU.OrderStatusUpdate(shippingDetail, siteType);

                // bOperationStatusFinal decides which message is logged; on failure the returned
                // Message is logged before the failure line.
                if (updateorder_CU.bOperationStatusFinal)
                    MessageLog.AppendLine("<b style='color: green;'>Order status updated to complete in CU for Order : " + despatchDetails.EcommerceOrder.Id.ToString() + "</b></br>");
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Errors  : " + updateorder_CU.Message + "</b></br>");
                    MessageLog.AppendLine("<b style='color: red;'>Order status failed to be updated in CU for Order : " + despatchDetails.EcommerceOrder.Id.ToString() + "</b></br>");
                }
            }
        }

        /// <summary>
        /// Builds the despatch detail for one reply row, checking the user, order number and
        /// carrier, and sets bContinue false on any failure. Checks go on after a failure so every
        /// problem in the row is logged, and any exception is caught and also clears bContinue.
        /// </summary>
        private CommonClasses.ManagementOrderDespatchDetail FillDespatchData(ArrayOfGetSalesOrderDespatchesResponseTypeRowRow sageDetail)
        {
            CommonClasses.ManagementOrderDespatchDetail managementOrderDespatch = new CommonClasses.ManagementOrderDespatchDetail();
            managementOrderDespatch.isMarketPlaceUser = false;
            // Starts true; each failed check below sets it false, and nothing sets it back.
            bool bIsDataOK = true;
            try
            {
                //Check user exists
                if (!string.IsNullOrEmpty(sageDetail.UserCode))
                {
                    // The match on UserCode ignores case and surrounding spaces, and only accepts
                    // users with no Account.
                    User user = userRepository.Query.Where(s => (s.UserName.ToLower().Trim() == sageDetail.UserCode.ToLower().Trim()) && s.Account == null ).FirstOrDefault();
                    // A missing user fails the row, but the order number, shipper and optional
                    // fields are still checked and logged.
                    if (user != null)
                    {
                        // Loads every order that has a reference, is Ordered or Processed, and is
                        // of type Amazon or Ebay; the query has no user condition, so the match
                        // below is made on the reference alone and repeats for each row.
                        var historyHeaders = userOrderHistoryHeaderRepository.Query.Where(uohh => 
                        (!string.IsNullOrEmpty(uohh.OrderReference)) && 
                        (uohh.OrderStatusType == OrderStatusType.Ordered || uohh.OrderStatusType == OrderStatusType.Processed) &&
                        (uohh.OrderType == OrderType.Amazon || uohh.OrderType == OrderType.Ebay))
                            .ToList();
                        // AutoMapper builds new ManagementUserOrderHistoryHeaderDetail objects, so
                        // normalizing OrderReference below leaves the loaded entities' references
                        // as stored. If the mapping fails it returns null and the ToList call
                        // throws, which the catch turns into a failed row.
                        var mappedHistorys = MapHistoryHeaderToManagementHistoryHeader(historyHeaders);
                        mappedHistorys.ToList()
                            .ForEach(item =>
                            {
                                // A two-part reference keeps only its last part; every reference
                                // is then lowercased and trimmed. Example: "R1|R2" becomes "r2",
                                // and "ABC" becomes "abc".
                                item.OrderReference =
                                    item.OrderReference.SplitAndTrim('|').Count() == 2
                                        ? item.OrderReference.SplitAndTrim('|').LastOrDefault().ToLower().Trim()
                                        : item.OrderReference.ToLower().Trim();
                            });

                        // The row's CustomerCode, lowercased and trimmed, is compared with each
                        // normalized reference; the first match wins.
                        var mappedOrder =
                            mappedHistorys.Where(uohh => uohh.OrderReference.ToLower().Trim() == sageDetail.CustomerCode.ToLower().Trim())
                                .FirstOrDefault();

                        UserOrderHistoryHeaderDetail Order = null;
                        // The match is traced back by Id to the loaded entity, so EcommerceOrder
                        // carries the stored reference that UpdateOrderStatus_CU splits again.
                        if (mappedOrder != null)
                            Order =
                                historyHeaders.Where(uohh => uohh.Id == mappedOrder.Id)
                                .FirstOrDefault();

                        // A found order makes this a marketplace row, which later skips the email
                        // and updates the order status through OrderManagementCU instead.
                        if (Order != null)
                        {
                            managementOrderDespatch.isMarketPlaceUser = true;
                            managementOrderDespatch.EcommerceOrder = Order;
                        }


                        // FirstName fills UserName, which is what @UserName shows in the email and
                        // what CommunicationData records.
                        managementOrderDespatch.UserName = user.FirstName;
                        // A user with no email address fails the row even when it is a marketplace
                        // order that would not be mailed.
                        if (!string.IsNullOrEmpty(user.UserEmailAddress))
                            managementOrderDespatch.EmailAddress = user.UserEmailAddress;
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>EmailAddress is empty for userCode : " + sageDetail.UserCode + "</b><br>");
                            logger.Error("EmailAddress is empty for userCode : " + sageDetail.UserCode);
                            bIsDataOK = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>user not found for userCode : " + sageDetail.UserCode + "</b><br>");
                        logger.Error("user not found for userCode : " + sageDetail.UserCode);
                        bIsDataOK = false;
                    }
                }
                else
                {
                    bIsDataOK = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order UserCode is empty : </b><br>");
                    logger.Error("Failed to check Despatch order UserCode is empty : ");
                }

                //Check OrderNO
                if (!string.IsNullOrEmpty(sageDetail.OrderNo))
                {
                    // OrderNo is required; it later fills @OrderNO in the mail text.
                    managementOrderDespatch.OrderNO = sageDetail.OrderNo;
                }
                else
                {
                    bIsDataOK = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode + "</b><br>");
                    logger.Error("Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode);
                }

                //Check Shipper
                if (!string.IsNullOrEmpty(sageDetail.Shipper))
                {
                    // A named shipper must match a carrier, ignoring case and surrounding spaces,
                    // whose TrackingURL is set; an empty Shipper skips this block without failing
                    // the row and leaves Shipper and TrackingURL unset.
                    managementOrderDespatch.Shipper = sageDetail.Shipper;
                    Carrier carrier =
                        carrierRepository.Query.Where(s => (s.CarrierName.ToLower().Trim() == sageDetail.Shipper.ToLower().Trim())).FirstOrDefault();
                    if (carrier != null)
                    {
                        if (!string.IsNullOrEmpty(carrier.TrackingURL))
                        {
                            managementOrderDespatch.TrackingURL = carrier.TrackingURL;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>TrackingURL is empty for Shipper : " + sageDetail.Shipper + "</b><br>");
                            logger.Error("TrackingURL is empty for Shipper : " + sageDetail.Shipper);
                            bIsDataOK = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>carrier not found for Shipper : " + sageDetail.Shipper + "</b><br>");
                        logger.Error("carrier not found for Shipper : " + sageDetail.Shipper);
                        bIsDataOK = false;
                    }
                }

                // ShipRef, OrderDate and DespatchDate are copied when present and never fail the
                // row.
                if (!string.IsNullOrEmpty(sageDetail.ShipRef))
                {
                    managementOrderDespatch.ShipRef = sageDetail.ShipRef;
                }

                if (!string.IsNullOrEmpty(sageDetail.OrderDate))
                {
                    managementOrderDespatch.OrderDate = sageDetail.OrderDate;
                }

                if (!string.IsNullOrEmpty(sageDetail.DespatchDate))
                {
                    managementOrderDespatch.DespatchDate = sageDetail.DespatchDate;
                }
            }
            catch (Exception e)
            {
                // Any exception, from a query or from the order matching, fails the row; fields
                // set before it stay on the returned object.
                bIsDataOK = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + e + "</b><br>");
                logger.Error("Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + e);
            }

            // bContinue carries the combined result to the caller, which counts the row as failed
            // when it is false.
            managementOrderDespatch.bContinue = bIsDataOK;
            return managementOrderDespatch;
        }

        #endregion Helper methods


        /// <summary>
        /// Maps order history entities to ManagementUserOrderHistoryHeaderDetail through
        /// AutoMapper's static Mapper, registering the map again on every call. On any error it
        /// logs at Info level and returns null instead of throwing.
        /// </summary>
        public List<ManagementUserOrderHistoryHeaderDetail> MapHistoryHeaderToManagementHistoryHeader(List<UserOrderHistoryHeaderDetail> historyHeader)
        {
            try
            {
                Mapper.CreateMap<UserOrderHistoryHeaderDetail, ManagementUserOrderHistoryHeaderDetail>();
                var orders = Mapper.Map<List<NORDEMEX.eCommerce.Domain.Entities.UserOrderHistoryHeaderDetail>, List<ManagementUserOrderHistoryHeaderDetail>>(historyHeader);
                return orders;
            }
            catch (Exception exception)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed to MapHistoryHeaderToManagementHistoryHeader. " + exception + "</b><br>");
                logger.Info("Failed to MapHistoryHeaderToManagementHistoryHeader. " + exception);

                return null;
            }
        }
    }
}
