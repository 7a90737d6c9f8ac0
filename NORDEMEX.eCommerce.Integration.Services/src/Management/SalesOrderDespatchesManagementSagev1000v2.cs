/*
 * Imports order-despatch rows from the Sage 1000 v2 service and turns each valid row into a
 * despatch notification email. GetSalesOrderDespatches first checks that an enabled service
 * configuration exists, that the job is due, and that no recent run is still marked as initiated.
 * It then records a DataExchange, requests despatches changed since a date, and checks each row
 * with FillInUserInformation. For valid rows it fills the "Order Despatch" web content template
 * and sends it. All steps append HTML text to the shared MessageLog, and the finally block always
 * writes the counts, request and reply back through the configuration and data exchange
 * repositories.
 */
#region Using

using System;
using System.Linq;
using System.Reflection;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

#endregion

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// To Import Sales Order Despatches From Sage
    /// </summary>
    class SalesOrderDespatchesManagementSagev1000v2 : ManagementBase
    {
        #region Private Variables

        /// <summary>
        /// User repository
        /// </summary>
        private IUserRepository userRepository { get; set; }

        /// <summary>
        /// Data Exchange Repository
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }

        /// <summary>
        /// Web Content Repository
        /// </summary>
        private IWebContentRepository webContentRepository { get; set; }

        /// <summary>
        /// Data Exchange Audit Repository
        /// </summary>
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        /// <summary>
        /// Service Configuration Repository
        /// </summary>
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        /// <summary>
        /// Carrier Repository
        /// </summary>
        private ICarrierRepository carrierRepository { get; set; }

        /// <summary>
        /// Company Detail Repository
        /// </summary>
        private ICompanyDetailRepository companyDetailRepository { get; set; }

        /// <summary>
        /// Data Exchange Message Repository
        /// </summary>
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        /// <summary>
        /// userOrderHistoryHeaderRepository Repository
        /// </summary>
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }

        /// <summary>
        /// Communication Repository
        /// </summary>
        private ICommunicationRepository communicationRepository { get; set; }

        /// <summary>
        /// Class level logger
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// GetSalesOrderDespatches result rows
        /// </summary>
        public Sage1000v2.ArrayOfGetSalesOrderDespatchesResponseTypeRowRow[] m_DespatchResponseType { get; set; }

        #endregion

        /// <summary>
        /// Initialise A New Instance Of The Management Class
        /// </summary>
        /// <param name="eCommerceConnectionString">eCommerce Connection String</param>
        public SalesOrderDespatchesManagementSagev1000v2(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // All ten repositories are built on this one context instance, so they query and save
            // through the same context until the run method replaces some of them.
            var dbContext = GetNORDEMEXDbContext();

            userRepository = new UserRepository(dbContext);
            carrierRepository = new CarrierRepository(dbContext);            
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            webContentRepository = new WebContentRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(dbContext);
            communicationRepository = new CommunicationRepository(dbContext);
        }

        #region GetSalesOrderDespatches

        /// <summary>
        /// GetSalesOrderDespatches
        /// </summary>
        /// <returns>Response</returns>
        public Response GetSalesOrderDespatches(DateTime? fromDate)
        {
            // The response starts as a failure; each early exit below sets Success to true because
            // "not enabled", "not due" and "still running" are normal outcomes rather than errors.
            Response response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            var responseType = string.Empty;
            var requestType = string.Empty;

            Sage1000v2.GetSalesOrderDespatchesType request = null;
            Sage1000v2.GetSalesOrderDespatchesResponseType reply = null;
            // This placeholder date is replaced by the configuration's
            // LatestServiceUpdateDateTimeStamp once the run starts.
            DateTime lastUpdate = new DateTime(1900, 01, 01);
            var bSuccess = false;
            int iCountAdd = 0;
            int iCountFailed = 0;
            // Clearing first means the returned message describes only this run, since MessageLog
            // is shared state that the finally block also clears.
            MessageLog.Clear();

            //Get the enabled GetSalesOrderDespatches service configuration
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v2" && sc.ServiceName == "GetSalesOrderDespatches");

            //If no service configuration found then the job is not enabled
            if (serviceConfiguration == null)
            {
                // A missing enabled configuration ends the call before any DataExchange record is
                // created, so nothing is written to the database.
                response.Success = true;
                logger.Info("GetSalesOrderDespatches Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetSalesOrderDespatches Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //If return true then job due to run
            var dueToRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            // GetJobRunTime decides from the configuration whether the schedule allows a run now;
            // when it returns false, nothing else is touched.
            if (!dueToRun)
            {
                response.Success = true;
                logger.Info("NotRun - GetSalesOrderDespatches Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetSalesOrderDespatches Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            else
            {                
                // An existing Initiated exchange for this configuration is treated as a run still
                // in progress.
                var lastDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == NORDEMEX.eCommerce.Domain.Enums.DataExchangeStatusType.Initiated);
                if (lastDataExchange != null)
                {
                    // A marker more than one day old is deleted and the run goes ahead. For
                    // example, a stamp of 08:00 yesterday plus one day gives 08:00 today, which is
                    // before a current time of 09:00, so that marker is removed. A newer marker
                    // makes this call return "still running".
                    if (lastDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {
                        dataExchangeRepository.Delete(lastDataExchange);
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
            }

            // The finally block below runs even when an exception escapes. It always records the
            // counts and updates the exchange and configuration, so it relies on dataExchange and
            // serviceConfiguration being set by this point.
            try
            {
                dataExchange = new DataExchange();

                // A fresh context replaces the data exchange repository created in the
                // constructor, so the new record is added and saved on this context.
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUsers", "Sagev1000v2");

                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                // lastUpdate starts from the stored configuration timestamp; rows with a later
                // DespatchChangeDate raise it inside the loop.
                lastUpdate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                
                // The exchange record is saved before the remote call, so a stored record exists
                // even if the service call fails.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();                
                // A null client skips the whole request and goes to the "Service Reference" error
                // branch, leaving bSuccess false.
                Sage1000v2.ServiceClient client = GetSagev1000v2Integration().GetSage1000v2ServiceReference();
                if (client != null)
                {
                    try
                    {
                        DateTime lastUpdateSync = new DateTime(1900, 01, 01);
                        // Without a caller-supplied date, the last update date kept for this
                        // service configuration is used, so a scheduled run asks only for
                        // despatches changed since then. A given fromDate overrides it, for
                        // example to re-send a period.
                        if (!fromDate.HasValue)
                        {
                            lastUpdateSync = GetCommonUtils().GetLastUpdateDateServiceConfiguration("GetSalesOrderDespatches", "Sagev1000v2");
                        }
                        else
                        {
                            lastUpdateSync = fromDate.Value;

                        }

                        // The update date goes out as text with a dash-separated date and an
                        // unseparated time part. For example, a time of 14:05:09.250 becomes
                        // "140509.250" after the date and a space.
                        request = new Sage1000v2.GetSalesOrderDespatchesType() { UpdateDate = lastUpdateSync.ToString("yyyy-MM-dd HHmmss.fff") };
                       
                        reply = client.GetSalesOrderDespatches(request);
                    }                    
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // A SOAP fault marks the exchange Failed and keeps the fault text in
                        // responseType. Because reply stays null, the finally block does not
                        // overwrite responseType, so this text is what gets stored.
                        bSuccess = false;
                        responseType = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        responseType = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is only logged here. reply stays null, so the "Reply
                        // is null" branch below also runs and leaves bSuccess false.
                        logger.Error("Failed GetSalesOrderDespatches request." + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request." + ex + "</b><br>");
                    }

                    if (reply != null)
                    {
                        // This early Success value is later overwritten in the finally block by
                        // bSuccess.
                        response.Success = true;
                        // The raw result rows are kept on the public property, so callers can read
                        // them after the call.
                        m_DespatchResponseType = reply.GetSalesOrderDespatchesResult;

                        bSuccess = true;
                        // An empty result still counts as a successful run, with zero mails sent
                        // and zero failures.
                        if (reply.GetSalesOrderDespatchesResult.Any())
                        {
                            bSuccess = true;
                            // Each loop item is a despatch row, not a user record; the row's
                            // UserCode is matched to a site user by FillInUserInformation.
                            foreach (var user in reply.GetSalesOrderDespatchesResult)
                            {
                                bool bExportUser = false;
                                // FillInUserInformation returns a detail whose bContinue flag is
                                // false if any required check failed. Only rows that pass every
                                // check get an email.
                                var userInfo = FillInUserInformation(user);

                                if (userInfo != null)
                                {
                                    bExportUser = userInfo.bContinue;
                                }
                                if (bExportUser)
                                {
                                    // The first company detail row is read for every despatch. It
                                    // can be null, in which case the footer tokens are left in the
                                    // text.
                                    CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
                                    CommunicationData communicationData = new CommunicationData();
                                    string subject = "Order Despatch Notification";
                                    // A parsable, later DespatchChangeDate raises lastUpdate to it.
                                    DateTime despatchChangeDate;
                                    if (DateTime.TryParse(user.DespatchChangeDate, out despatchChangeDate) && despatchChangeDate > lastUpdate)
                                        lastUpdate = despatchChangeDate;
                                    // The template is looked up by the name "Order Despatch" and
                                    // the recipient address; its Content becomes the body that the
                                    // tokens are replaced in.
                                    ManagementWebContent managementWebContent = GetCommonUtils().GetEmailContent("Order Despatch",webContentRepository, companyDetail, userInfo.EmailAddress);

                                    var bodyText = managementWebContent.Content;
                                    if (!string.IsNullOrEmpty(bodyText))
                                    {
                                        //Apply specific Text changes to the webcontent
                                        bodyText = bodyText.Replace("@UserName", userInfo.UserName);
                                        // Tokens are replaced literally in this order.
                                        // string.Replace with a null value removes the token, so a
                                        // row without a shipper loses both @Shipper and
                                        // @TrackingURL from the text.
                                        bodyText = bodyText.Replace("@OrderNO", userInfo.OrderNO);
                                        bodyText = bodyText.Replace("@DespatchDate", userInfo.DespatchDate);
                                        bodyText = bodyText.Replace("@Shipper", userInfo.Shipper);
                                        bodyText = bodyText.Replace("@TrackingURL", userInfo.TrackingURL);
                                        bodyText = bodyText.Replace("@ShipRef", userInfo.ShipRef);

                                        // Footer tokens are replaced only when company details
                                        // exist.
                                        if (companyDetail != null)
                                        {
                                            bodyText = bodyText.Replace("@FooterCompany", companyDetail.CompanyName);
                                            bodyText = bodyText.Replace("@FooterNumber", companyDetail.CompanyTelephone);
                                            bodyText = bodyText.Replace("@FooterEmail", companyDetail.CompanyEmailSales);
                                        }

                                        // The communication record is marked Queued with the
                                        // despatch notification type and carries the final subject
                                        // and body passed to SendMail.
                                        communicationData.CommunicationStatus = (int)CommunicationStatusType.Queued;
                                        communicationData.CommunicationType = (int)CommunicationType.OrderDespatchNotification;
                                        communicationData.SubjectText = subject;
                                        communicationData.MessageText = bodyText;
                                        communicationData.UserName = userInfo.UserName;
                                        communicationData.EmailAddress = userInfo.EmailAddress;

                                        // bExportUser is reused to hold the send result, which
                                        // decides whether this row counts as sent or failed.
                                        bExportUser = GetCommonUtils().SendMail(communicationRepository, communicationData, subject, bodyText,companyDetail, managementWebContent);


                                        if (bExportUser)
                                        {
                                            iCountAdd++;
                                        }
                                        else
                                        {
                                            iCountFailed++;
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + user.UserCode + "</b><br>");
                                            logger.Error("Failed to send mail to user UserCode : " + user.UserCode);
                                        }
                                    }
                                    else
                                    {
                                        // An empty template body counts as a failed row. The log
                                        // message points at the email template path setting.
                                        iCountFailed++;
                                        logger.Error("Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup. : UserCode : " + user.UserCode + "</b><br>");
                                    }
                                }
                                else
                                {
                                    // Rows that fail validation are counted as failed with a
                                    // generic mail message. The specific reason was already logged
                                    // by FillInUserInformation.
                                    iCountFailed++;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + user.UserCode + "</b><br>");
                                    logger.Error("Failed to send mail to user UserCode : " + user.UserCode);
                                }
                            }
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request. Reply is null.</b><br>");
                        logger.Error("Failed GetSalesOrderDespatches request. Reply is null.");
                    }
                }
                else
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // An exception outside the inner request try, for example while saving the
                // exchange or sending mail, ends the loop early. Counts gathered so far are still
                // recorded in the finally block.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                
                // The finally block builds a new context for the four repositories used by the
                // update, so the final save does not depend on the contexts used earlier.
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);

                string summary = string.Empty;
                summary = summary + "------ Summary -------<br>";
                summary = summary + "<b style='color: green;'>Number of send mail users :" + iCountAdd.ToString() + "</b><br>";
                summary = summary + "<b style='color: red;'>Number of users failed to send mail :" + iCountFailed.ToString() + "</b><br>";
                MessageLog.AppendLine(summary);

                //Add Summary to the Message Log before Update DataExchange and ServiceConfiguration
                summary += "Please check data exchange records for more details.<br>";
                // Only SummaryMessage carries the extra "check data exchange records" line;
                // MessageLog keeps the summary without it.
                response.SummaryMessage = summary;

                CommonUtils utils = GetCommonUtils();

                // The request and reply are serialised to XML only when they exist. After a SOAP
                // fault, responseType keeps the fault text set in the catch.
                if (request != null)
                {
                    requestType = utils.ObjectToXmlString(request);
                }

                if (reply != null)
                {
                    responseType = utils.ObjectToXmlString(reply);
                }

                //Update the ServiceConfiguration with the Job Status (Success & Time)
                try
                {
                    // Only Added and Failed are used by this job; Updated and Deleted are always
                    // written as zero.
                    dataExchange.Added = iCountAdd;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = iCountFailed;
                    var messageLogTemp = MessageLog.ToString();
                    // The update receives bSuccess, the serialised request and reply, a start and
                    // end time, the exchange record and the log text. The log text is passed by
                    // reference so the utility can change it.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(
                        bSuccess,
                        serviceConfiguration,
                        requestType,
                        responseType,
                        startDate,
                        DateTime.Now,
                        dataExchange,
                        ref messageLogTemp,
                        dataExchangeRepository,
                        dataExchangeAuditRepository,
                        serviceConfigurationRepository,
                        dataExchangeMessageRepository, null, true);

                    // If the utility changed the log text, the returned text is appended to
                    // MessageLog and written to the error log.
                    if (MessageLog.ToString() != messageLogTemp)
                    {
                        MessageLog.AppendLine(messageLogTemp);
                        logger.Error(messageLogTemp);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ee)
                {
                    // A database failure during the final update forces the result to failure even
                    // if the Sage call succeeded.
                    logger.Error("Database operation failed : " + ee);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ee + "</b></br>");
                    response.Success = false;
                    bSuccess = false;
                }

                // The final Success comes only from bSuccess. A non-null reply gives true even
                // when every email failed; the failures appear only in the counts and messages.
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // The log is copied into the response before clearing, so the shared MessageLog is
                // empty for the next run.
                MessageLog.Clear();
            }
            
            return response;
        }
        #endregion

        /// <summary>
        /// Method to check if the user is valid to send the despatch notification
        /// </summary>
        /// <param name="sageDetail">User Details From Sage</param>
        /// <returns></returns>
        private CommonClasses.ManagementOrderDespatchDetail FillInUserInformation(Sage1000v2.ArrayOfGetSalesOrderDespatchesResponseTypeRowRow sageDetail)
        {
            // Every check runs even after an earlier one fails, so all problems with a row are
            // logged. Any single failure leaves bContinue false.
            CommonClasses.ManagementOrderDespatchDetail despatchInfoResult = new CommonClasses.ManagementOrderDespatchDetail();
            bool bContinue = true;
            User user;
            Carrier carrier;
            /************************************************
                    Validations for Order Despatch
            ************************************************/
            try
            {
                if (!string.IsNullOrEmpty(sageDetail.UserCode))
                {
                    // The user match ignores case and surrounding spaces on both sides and takes
                    // the first match, so " ABC1" matches a user named "abc1".
                    user = userRepository.Query.Where(s => s.UserName.ToLower().Trim() == sageDetail.UserCode.ToLower().Trim()).FirstOrDefault();

                    if (user != null)
                    {
                        // UserName holds the user's first name; this is the value that fills the
                        // @UserName token in the email.
                        despatchInfoResult.UserName = user.FirstName;
                        // A matched user without an email address cannot receive the notification,
                        // so the row is rejected.
                        if (!string.IsNullOrEmpty(user.UserEmailAddress))
                        {
                            despatchInfoResult.EmailAddress = user.UserEmailAddress;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>EmailAddress is empty for userCode : " + sageDetail.UserCode + "</b><br>");
                            logger.Error("EmailAddress is empty for userCode : " + sageDetail.UserCode);
                            bContinue = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>user not found for userCode : " + sageDetail.UserCode + "</b><br>");
                        logger.Error("user not found for userCode : " + sageDetail.UserCode);
                        bContinue = false;
                    }
                }
                else
                {
                    bContinue = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order UserCode is empty : </b><br>");
                    logger.Error("Failed to check Despatch order UserCode is empty : ");
                    
                }

                // OrderNo is required; an empty value rejects the row even if the user check
                // passed.
                if (!string.IsNullOrEmpty(sageDetail.OrderNo))
                {
                    despatchInfoResult.OrderNO = sageDetail.OrderNo;
                }
                else
                {
                    bContinue = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode + "</b><br>");
                    logger.Error("Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode);
                    
                }

                // A shipper is optional. When one is given, it must match a carrier by name,
                // ignoring case and spaces, and that carrier must have a tracking URL, or the row
                // is rejected.
                if (!string.IsNullOrEmpty(sageDetail.Shipper))
                {
                    despatchInfoResult.Shipper = sageDetail.Shipper;
                    carrier = carrierRepository.Query.Where(s => s.CarrierName.ToLower().Trim() == sageDetail.Shipper.ToLower().Trim()).FirstOrDefault();

                    if (carrier != null)
                    {
                        if (!string.IsNullOrEmpty(carrier.TrackingURL))
                        {
                            despatchInfoResult.TrackingURL = carrier.TrackingURL;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>TrackingURL is empty for Shipper : " + sageDetail.Shipper + "</b><br>");
                            logger.Error("TrackingURL is empty for Shipper : " + sageDetail.Shipper);
                            bContinue = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>carrier not found for Shipper : " + sageDetail.Shipper + "</b><br>");
                        logger.Error("carrier not found for Shipper : " + sageDetail.Shipper);
                        bContinue = false;
                    }
                }

                // ShipRef, OrderDate and DespatchDate are copied as Sage text only when present.
                // Missing ones stay unset and do not reject the row.
                if (!string.IsNullOrEmpty(sageDetail.ShipRef))
                {
                    despatchInfoResult.ShipRef = sageDetail.ShipRef;
                }
                if (!string.IsNullOrEmpty(sageDetail.OrderDate))
                {
                    despatchInfoResult.OrderDate = sageDetail.OrderDate;
                }
                if (!string.IsNullOrEmpty(sageDetail.DespatchDate))
                {
                    despatchInfoResult.DespatchDate = sageDetail.DespatchDate;
                }
               
            }
            catch (Exception ex)
            {
                // An exception at any step, such as a failing repository query, rejects the row.
                // The partly filled result is still returned, so the caller always gets an object.
                bContinue = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + ex + "</b><br>");
                logger.Error("Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + ex);
            }

            // bContinue is set once here, after all checks, and the caller reads it to decide
            // whether to send the email.
            despatchInfoResult.bContinue = bContinue;
            return despatchInfoResult;
        }
    }
}
