/*
 * Runs one scheduled pass of the Sage despatch import: it picks up orders despatched in Sage since
 * a stored or given date and e-mails each customer a despatch notice. GetSalesOrderDespatches
 * first checks that the job is configured, due and not already running, and records the run as a
 * DataExchange row. It then calls the Sage service and passes each returned row through
 * FillInUserInformation, which matches the user and carrier and decides whether a mail may be
 * sent. Progress goes into the shared MessageLog and two counters. The finally block writes these,
 * together with the request and reply as XML, back to the data exchange and service configuration.
 */
using System;
using System.Linq;

using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;



namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class SalesOrderDespatchesManagementSage : ManagementBase
    {
        #region Variable
        /// <summary>
        /// The logger is named after the declaring type, found through reflection, so its output is
        /// filed under this class.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The constructor builds every repository on one shared context. GetSalesOrderDespatches
        /// later replaces some of them with repositories on newer contexts.
        /// </summary>
        private Repositories.IUserRepository
            userRepository { get; set; }
        private Repositories.IDataExchangeRepository
            dataExchangeRepository { get; set; }
        private Repositories.IDataExchangeAuditRepository
            dataExchangeAuditRepository { get; set; }
        private Repositories.IServiceConfigurationRepository
            serviceConfigurationRepository { get; set; }
        private Repositories.ICarrierRepository
           carrierRepository { get; set; }
        private Repositories.ICompanyDetailRepository
            companyDetailRepository { get; set; }
        private Repositories.IWebContentRepository
          webContentRepository { get; set; }
        private Repositories.IDataExchangeMessageRepository
            dataExchangeMessageRepository { get; set; }
        private Repositories.IUserOrderHistoryHeaderRepository
            userOrderHistoryHeaderRepository { get; set; }
        private Repositories.ICommunicationRepository
            communicationRepository { get; set; }
        /// <summary>
        /// Holds the rows of the latest non-null Sage reply. It is not reset at the start of a run,
        /// so when a call fails it keeps the rows from an earlier run.
        /// </summary>
        public Sagev1000.ArrayOfGetSalesOrderDespatchesResponseTypeRowRow[] m_DespatchResponseType { get; set; }
        #endregion

        #region Constructor :
        public SalesOrderDespatchesManagementSage(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            eCommerce.Repositories.EntityFramework.NORDEMEXDbContext DbContext = GetNORDEMEXDbContext();

            userRepository = new eCommerce.Repositories.EntityFramework.UserRepository(DbContext);
            carrierRepository = new eCommerce.Repositories.EntityFramework.CarrierRepository(DbContext);
            dataExchangeRepository = new eCommerce.Repositories.EntityFramework.DataExchangeRepository(DbContext);
            dataExchangeAuditRepository = new eCommerce.Repositories.EntityFramework.DataExchangeAuditRepository(DbContext);
            serviceConfigurationRepository = new eCommerce.Repositories.EntityFramework.ServiceConfigurationRepository(DbContext);
            companyDetailRepository = new eCommerce.Repositories.EntityFramework.CompanyDetailRepository(DbContext);
            webContentRepository = new eCommerce.Repositories.EntityFramework.WebContentRepository(DbContext);
            userOrderHistoryHeaderRepository = new eCommerce.Repositories.EntityFramework.UserOrderHistoryHeaderRepository(DbContext);
            dataExchangeMessageRepository = new eCommerce.Repositories.EntityFramework.DataExchangeMessageRepository(DbContext);
            communicationRepository = new eCommerce.Repositories.EntityFramework.CommunicationRepository(DbContext);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns Success true when the job is skipped: not configured, not due, or still running.
        /// On a real run Success follows bSuccess. That is true only when a non-null reply arrived
        /// and the bookkeeping in the finally block did not throw an EntityException. A null
        /// fromDate makes the call use the last update date stored for this service. A value
        /// overrides it.
        /// </summary>
        public Helpers.Response GetSalesOrderDespatches(DateTime? fromDate)
        {
            Helpers.Response response = new Helpers.Response();
            response.Success = false;

            DataExchange dataExchange = null;
            string eSyncResponseObj = string.Empty;
            string eSyncRequestObj = string.Empty;

            Sagev1000.GetSalesOrderDespatchesType m_DespatchInputParameter = null;
            Sagev1000.GetSalesOrderDespatchesResponseType m_DespatchDetailResponse = null;
            // Start value only. Inside the try it is replaced by the configuration's last update
            // stamp and may then move forward for each row.
            DateTime updateDate = new DateTime(1900, 1, 1);

            bool bSuccess = false;
            int nTotalResults = 0;
            int nTotalNoOfMailFailed = 0;

            // Clearing here keeps messages from an earlier call out of this run's report. The
            // early returns below do not reach the finally block, so their text is left in
            // MessageLog.
            MessageLog.Clear();

            var serviceConfiguration =
                serviceConfigurationRepository.Query.FirstOrDefault(
                    sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000" && sc.ServiceName == "GetSalesOrderDespatches");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("GetSalesOrderDespatches Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetSalesOrderDespatches Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A false result means the configured schedule has not come round yet.
            bool bDue = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!bDue)
            {
                response.Success = true;
                logger.Info("NotRun - GetSalesOrderDespatches Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetSalesOrderDespatches Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //Check if the process is not already executing
            var dataExchangeExisting =
                dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == eCommerce.Domain.Enums.DataExchangeStatusType.Started);
            // A Started record for this configuration means another pass is in progress. A record
            // older than a day counts as abandoned: for example, one stamped 25 hours ago is
            // deleted and this run goes ahead, while one stamped 23 hours ago makes this call
            // return.
            if (dataExchangeExisting != null)
            {
                //if its taken more than a day - cancel it
                if (dataExchangeExisting.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeExisting);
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

            try
            {
                dataExchange = new DataExchange();

                //re-instantiate repositories with fresh DB context
                var DbContext = GetNORDEMEXDbContext();
                // The data exchange row is written through a new context, so it does not depend on
                // what the constructor's context may already track.
                dataExchangeRepository = new eCommerce.Repositories.EntityFramework.DataExchangeRepository(DbContext);

                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUsers", "Sagev1000");

                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                // Whatever happens later, at least this value goes back to the configuration as
                // the update date.
                updateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                dataExchangeRepository.Add(dataExchange);
                // Saving now gives this run a stored record before the remote call. Later checks
                // at the start of a run can then see it.
                dataExchangeRepository.SaveChanges();


                var sageServiceIntegration = GetSageServiceIntegration();

                Sagev1000.ServiceClient client = null;
                client = sageServiceIntegration.GetSageServiceReference();
                if (client != null)
                {
                    try
                    {
                        // The date sent to Sage is either the caller's fromDate or the stored last
                        // update date. It is kept apart from updateDate, which is only raised by
                        // rows that are processed.
                        DateTime dupdatedate = new DateTime(1900, 1, 1);
                        if (fromDate == null)
                        {
                            dupdatedate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("GetSalesOrderDespatches", "Sagev1000");
                        }
                        else
                        {
                            dupdatedate = fromDate.Value;
                        }

                        m_DespatchInputParameter = new Sagev1000.GetSalesOrderDespatchesType();
                        // The format is a four-digit year, month and day joined by dashes, then a
                        // space, then hours, minutes and seconds with no separators, a dot and
                        // three digits of milliseconds.
                        m_DespatchInputParameter.UpdateDate = dupdatedate.ToString("yyyy-MM-dd HHmmss.fff");
                        
                        m_DespatchDetailResponse = client.GetSalesOrderDespatches(m_DespatchInputParameter);

                    }
                    catch (System.ServiceModel.FaultException e)
                    {
                        // A SOAP fault marks the data exchange as Errored and keeps the fault text
                        // as the response record. The reply stays null, so the null-reply branch
                        // below also logs.
                        bSuccess = false;
                        eSyncResponseObj = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message);
                        logger.Error("SOAP Message Reason : " + e.Reason?.ToString());
                        eSyncResponseObj = "SOAP Error Message : " + e.Message + " , SOAP Error Reason : " + e.Reason?.ToString();
                        dataExchange.Status = eCommerce.Domain.Enums.DataExchangeStatusType.Errored;
                    }
                    catch (Exception ex)
                    {
                        // Other failures of the call are only logged. The reply again stays null.
                        bSuccess = false;
                        logger.Error("Failed GetSalesOrderDespatches request." + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request." + ex + "</b><br>");
                    }

                    if (m_DespatchDetailResponse != null)
                    {
                        // This early true is overwritten in the finally block by bSuccess, which
                        // is set to true on the next lines.
                        response.Success = true;
                        m_DespatchResponseType = m_DespatchDetailResponse.GetSalesOrderDespatchesResult;
                        bSuccess = true;

                        // An empty result array skips the loop and leaves both counters at zero.
                        if (m_DespatchDetailResponse.GetSalesOrderDespatchesResult.Any())
                        {
                            CommonClasses.ManagementOrderDespatchDetail mandespatchDetailOBj = null;
                            foreach (Sagev1000.ArrayOfGetSalesOrderDespatchesResponseTypeRowRow row in m_DespatchDetailResponse.GetSalesOrderDespatchesResult)
                            {

                                bool bContinue = false;
                                // FillInUserInformation always returns a detail object. Its
                                // bContinue flag carries the validation result.
                                mandespatchDetailOBj = FillInUserInformation(row);
                                if (mandespatchDetailOBj != null)
                                {
                                    bContinue = mandespatchDetailOBj.bContinue;
                                }

                                if (bContinue)
                                {
                                    var companyDetail = companyDetailRepository.Query.FirstOrDefault();
                                    var communicationData = new CommunicationData();
                                    var subject = "Order Despatch Notification";
                                    // Each row that passed validation raises updateDate to its
                                    // DespatchChangeDate when that date parses and is later.
                                    // After the loop it holds the latest such date. If no row
                                    // passes, it keeps the value read from the service
                                    // configuration. The finally block passes this value on as the
                                    // new update date.
                                    DateTime rowChangeDate;
                                    if (DateTime.TryParse(row.DespatchChangeDate, out rowChangeDate) && rowChangeDate > updateDate)
                                    {
                                        updateDate = rowChangeDate;
                                    }

                                    // The template is looked up per row, with the recipient's
                                    // address. An empty Content counts as a failure for that row,
                                    // below.
                                    ManagementWebContent webContent = GetCommonUtils().GetEmailContent("Order Despatch", webContentRepository, companyDetail, mandespatchDetailOBj.EmailAddress);
                                    string body = webContent.Content;
                                    if (!String.IsNullOrEmpty(body))
                                    {
                                        // String.Replace removes a placeholder when the new value
                                        // is null. For example, a row with no shipper leaves
                                        // TrackingURL null, so "@TrackingURL" disappears from the
                                        // body.
                                        body = body.Replace("@UserName", mandespatchDetailOBj.UserName);
                                        body = body.Replace("@OrderNO", mandespatchDetailOBj.OrderNO);
                                        body = body.Replace("@DespatchDate", mandespatchDetailOBj.DespatchDate);
                                        body = body.Replace("@Shipper", mandespatchDetailOBj.Shipper);
                                        body = body.Replace("@TrackingURL", mandespatchDetailOBj.TrackingURL);
                                        body = body.Replace("@ShipRef", mandespatchDetailOBj.ShipRef);

                                        // With no company detail row, the footer placeholders stay
                                        // in the body as they are.
                                        if (companyDetail != null)
                                        {
                                            body = body.Replace("@FooterCompany", companyDetail.CompanyName);
                                            body = body.Replace("@FooterNumber", companyDetail.CompanyTelephone);
                                            body = body.Replace("@FooterEmail", companyDetail.CompanyEmailSales);
                                        }

                                        communicationData.CommunicationStatus = (int)eCommerce.Domain.Enums.CommunicationStatusType.Active;
                                        communicationData.CommunicationType = (int)eCommerce.Domain.Enums.CommunicationType.OrderDespatchNotification;
                                        communicationData.SubjectText = subject;
                                        communicationData.MessageText = body;
                                        communicationData.UserName = mandespatchDetailOBj.UserName;
                                        communicationData.EmailAddress = mandespatchDetailOBj.EmailAddress;

                                        // The result of SendMail decides which counter this row
                                        // adds to. Each row that gets through the loop body adds
                                        // one to exactly one counter. With five rows, one unknown
                                        // user and one failed send, Added is 3 and Failed is 2.
                                        bContinue = GetCommonUtils().SendMail(communicationRepository, communicationData, subject, body, companyDetail, webContent);
                                        if (bContinue == true) nTotalResults++;
                                        else
                                        {
                                            nTotalNoOfMailFailed++;
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + row.UserCode + "</b><br>");
                                            logger.Error("Failed to send mail to user UserCode : " + row.UserCode);
                                        }

                                    }
                                    else
                                    {
                                        // A blank template body is counted as a failed mail, even
                                        // though no send was tried.
                                        nTotalNoOfMailFailed++;
                                        logger.Error("Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup. : UserCode : " + row.UserCode + "</b><br>");
                                    }
                                }
                                else
                                {
                                    // The row failed validation in FillInUserInformation, which
                                    // has already logged the exact reason. This line adds the user
                                    // code to the report.
                                    nTotalNoOfMailFailed++;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to user UserCode : " + row.UserCode + "</b><br>");
                                    logger.Info("Failed to send mail to user UserCode : " + row.UserCode);
                                }

                            }
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderDespatches request. Reply is null.</b><br>");
                        logger.Error("Failed GetSalesOrderDespatches request. Reply is null. ");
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
                // Any other exception, including one from inside the row loop, stops the remaining
                // rows. The counters keep what was reached so far.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                // create a new context for all dataExchange updates
                var DbContext = GetNORDEMEXDbContext(); 
                // All bookkeeping below goes through four repositories that share one new context.
                dataExchangeRepository = new eCommerce.Repositories.EntityFramework.DataExchangeRepository(DbContext);
                dataExchangeAuditRepository = new eCommerce.Repositories.EntityFramework.DataExchangeAuditRepository(DbContext);
                serviceConfigurationRepository = new eCommerce.Repositories.EntityFramework.ServiceConfigurationRepository(DbContext);
                dataExchangeMessageRepository = new eCommerce.Repositories.EntityFramework.DataExchangeMessageRepository(DbContext);

                string strModifyResult = string.Empty;
                strModifyResult += "------ Summary -------<br>";
                strModifyResult += "<b style='color: green;'>Number of send mail users :" + nTotalResults.ToString() + "</b><br>";
                strModifyResult += "<b style='color: red;'>Number of users failed to send mail :" + nTotalNoOfMailFailed.ToString() + "</b><br>";


                // MessageLog gets the summary before the closing hint line is added. Only
                // SummaryMessage carries that hint.
                MessageLog.AppendLine(strModifyResult);
                strModifyResult += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = strModifyResult;


                CommonUtils commonUtils = GetCommonUtils();

                // The request and reply are stored as XML only when they exist. A missing value
                // leaves an empty string, or the SOAP fault text set in the catch above.
                if (m_DespatchInputParameter != null)
                {
                    eSyncRequestObj = commonUtils.ObjectToXmlString(m_DespatchInputParameter);
                }

                if (m_DespatchDetailResponse != null)
                {
                    eSyncResponseObj = commonUtils.ObjectToXmlString(m_DespatchDetailResponse);
                }

                try
                {
                    // Added holds the mails sent and Failed holds the rows counted as failed.
                    // Updated and Deleted are always zero for this job.
                    if (dataExchange != null)
                    {
                        dataExchange.Added = nTotalResults;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = nTotalNoOfMailFailed;
                    }

                    string strResultMessage = MessageLog.ToString();

                    // The result message is passed by reference, so this call can add to it. The
                    // update date passed is the latest DespatchChangeDate among the rows that
                    // passed validation, or the stored stamp if none did.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess, serviceConfiguration, eSyncRequestObj,
                    eSyncResponseObj, startDate, updateDate, dataExchange,
                    ref strResultMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                    dataExchangeMessageRepository, null, true);

                    // Only text added by the update call is logged again. If nothing was added,
                    // the two strings are equal.
                    if (MessageLog.ToString() != strResultMessage)
                    {
                        MessageLog.AppendLine(strResultMessage);
                        logger.Error(strResultMessage);
                    }

                }
                catch (System.Data.Entity.Core.EntityException ex2)
                {
                    // A database failure here turns the whole run into a failure, even if every
                    // mail went out.
                    logger.Error("Database operation failed : " + ex2);
                    MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + ex2 + "</b></br>");
                    response.Success = false;
                    bSuccess = false;
                }
                // This overrides every earlier assignment to Success on this path.
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // Clearing here keeps this run's text out of the next call that shares MessageLog.
                // The message has already been copied into the response.
                MessageLog.Clear();
            }

            return response;
        }
        /// <summary>
        /// Checks every field instead of stopping at the first problem, so one row can log several
        /// reasons. UserCode and OrderNo are required. Shipper is optional, but when present it
        /// must match a carrier that has a tracking URL. ShipRef, OrderDate and DespatchDate are
        /// copied when not empty. An exception marks the row as failed, and the partly filled
        /// detail is still returned.
        /// </summary>
        private CommonClasses.ManagementOrderDespatchDetail FillInUserInformation(Sagev1000.ArrayOfGetSalesOrderDespatchesResponseTypeRowRow sageDetail)
        {
            CommonClasses.ManagementOrderDespatchDetail detail = new CommonClasses.ManagementOrderDespatchDetail();
            bool bSatisfy = true;
            try
            {
                if (!string.IsNullOrEmpty(sageDetail.UserCode))
                {
                    // The match ignores case and surrounding spaces, and the first matching user
                    // is taken. The greeting uses the user's first name, not the login.
                    var userName = userRepository.Query.Where(s => s.UserName.ToLower().Trim() == sageDetail.UserCode.ToLower().Trim()).FirstOrDefault();
                    if (userName != null)
                    {
                        detail.UserName = userName.FirstName;
                        if (!string.IsNullOrEmpty(userName.UserEmailAddress))
                        {
                            detail.EmailAddress = userName.UserEmailAddress;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>EmailAddress is empty for userCode : " + sageDetail.UserCode + "</b><br>");
                            logger.Error("EmailAddress is empty for userCode : " + sageDetail.UserCode);
                            bSatisfy = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>user not found for userCode : " + sageDetail.UserCode + "</b><br>");
                        logger.Error("user not found for userCode : " + sageDetail.UserCode);
                        bSatisfy = false;
                    }
                }
                else
                {
                    bSatisfy = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order UserCode is empty : </b><br>");
                    logger.Error("Failed to check Despatch order UserCode is empty : ");
                }


                if (!String.IsNullOrEmpty(sageDetail.OrderNo))
                {
                    detail.OrderNO = sageDetail.OrderNo;
                    
                }
                else
                {
                    bSatisfy = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode + "</b><br>");
                    logger.Error("Failed to check Despatch order OrderNo is empty : UserCode : " + sageDetail.UserCode);
                }

                // An empty Shipper is not a failure, but Shipper and TrackingURL then stay unset
                // on the detail.
                if (!String.IsNullOrEmpty(sageDetail.Shipper))
                {
                    detail.Shipper = sageDetail.Shipper;
                    // The carrier is matched by name the same way as the user: case and
                    // surrounding spaces are ignored.
                    var carrier = carrierRepository.Query.Where(s => s.CarrierName.ToLower().Trim() == sageDetail.Shipper.ToLower().Trim()).FirstOrDefault();
                    if (carrier != null)
                    {
                        if (!String.IsNullOrEmpty(carrier.TrackingURL))
                        {
                            detail.TrackingURL = carrier.TrackingURL;
                        }
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>TrackingURL is empty for Shipper : " + sageDetail.Shipper + "</b><br>");
                            logger.Error("TrackingURL is empty for Shipper : " + sageDetail.Shipper);
                            bSatisfy = false;
                        }
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>carrier not found for Shipper : " + sageDetail.Shipper + "</b><br>");
                        logger.Error("carrier not found for Shipper : " + sageDetail.Shipper);
                        bSatisfy = false;
                    }
                }

                if (!string.IsNullOrEmpty(sageDetail.ShipRef))
                {
                    detail.ShipRef = sageDetail.ShipRef;
                }
                
                if (!string.IsNullOrEmpty(sageDetail.OrderDate))
                {
                    detail.OrderDate = sageDetail.OrderDate;
                }

                if (!string.IsNullOrEmpty(sageDetail.DespatchDate))
                {
                    detail.DespatchDate = sageDetail.DespatchDate;
                }
            }
            catch (Exception ex)
            {
                bSatisfy = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " " + ex + "</b><br>");
                logger.Error("Failed to FillInUserInformation for despatch order User Code : " + sageDetail.UserCode + " "+ ex);
            }
            // The caller reads this flag to decide whether to build and send the mail.
            detail.bContinue = bSatisfy;
            return detail;
        }
        #endregion
    }

}
