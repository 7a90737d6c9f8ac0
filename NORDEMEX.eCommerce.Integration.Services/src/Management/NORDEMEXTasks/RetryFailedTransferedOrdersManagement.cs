/*
 * Puts failed sales-order export records back in the queue, up to a configured number of attempts,
 * and emails a resend notice for each one. The public method first checks that its service
 * configuration is enabled and due, and that no other run of it is active. It then records its own
 * Running data-exchange row and moves each matching Failed export record to Pending. It finishes
 * by writing the counts and the HTML message log back through the shared utilities. All
 * repositories share one database context, and the message log is an instance field that is
 * cleared at the end of each call.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Runs the "RetryFailedTransferedOrders" job of the NORDEMEXTasks service type, building its
    /// repositories once per instance from the given connection string.
    /// </summary>
    internal class RetryFailedTransferedOrdersManagement : ManagementBase
    {
        private log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        /// <summary>
        /// Counts records moved back to Pending; the summary and the Updated count on this run's
        /// data-exchange row are taken from it.
        /// </summary>
        private int orderTransferCount = 0;
        /// <summary>
        /// Counts records whose processing threw; the summary and the Failed count on this run's
        /// data-exchange row are taken from it.
        /// </summary>
        private int failedToOrderTransferCount = 0;

        public RetryFailedTransferedOrdersManagement(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // All eight repositories are built on this one context object.
            var dbContext = GetNORDEMEXDbContext();

            this.serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            this.systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            this.dataExchangeRepository = new DataExchangeRepository(dbContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            this.webContentRepository = new WebContentRepository(dbContext);
            this.companyDetailRepository = new CompanyDetailRepository(dbContext);
            this.communicationRepository = new CommunicationRepository(dbContext);
            MessageLog = new StringBuilder();
        }

        /// <summary>
        /// Returns Success true when the job is disabled, not yet due or already running, so those
        /// cases do not appear as failures; otherwise Success reflects whether the retry block
        /// finished without an exception.
        /// </summary>
        public NORDEMEX.eCommerce.Integration.Services.Helpers.Response RetryFailedTransferedOrders()
        {
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response response = new NORDEMEX.eCommerce.Integration.Services.Helpers.Response();
            response.Success = false;
            DataExchange dataExchange = null;

            DateTime runTime = DateTime.Now;
            bool status = false;

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc =>
                sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "RetryFailedTransferedOrders");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info(string.Format("{0} Not Enabled. Please check service configuration.", MethodBase.GetCurrentMethod().Name));
                MessageLog.AppendLine(string.Format("{0} Not Enabled. Please check service configuration.</br>", MethodBase.GetCurrentMethod().Name));
                response.Message = (MessageLog.ToString());
                return response;
            }

            // GetJobRunTime decides from the configuration whether the schedule makes this run due
            // now.
            bool runJob = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!runJob)
            {
                response.Success = true;
                logger.Info(string.Format("NotRun - {0} Not Due to run yet.", MethodBase.GetCurrentMethod().Name));
                MessageLog.AppendLine(string.Format("NotRun - {0} Not Due to run yet.</br>", MethodBase.GetCurrentMethod().Name));
                response.Message = (MessageLog.ToString());
                return response;
            }
            // An existing Running row for this configuration acts as a lock against overlapping
            // runs.
            DataExchange dataExchange1 = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            if (dataExchange1 != null)
            {
                // A lock older than one day is treated as left over and deleted so the run can go
                // ahead; for example, a row stamped 09:00 yesterday is 25 hours old at 10:00 today
                // and is removed.
                if (dataExchange1.DateTimeStamp.AddDays(1.00) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchange1);
                }
                else
                {
                    response.Success = true;
                    logger.Info(string.Format("NotRun - {0} still running.", MethodBase.GetCurrentMethod().Name));
                    MessageLog.AppendLine(string.Format("NotRun - {0} still running.</br>", MethodBase.GetCurrentMethod().Name));
                    response.Message = (MessageLog.ToString());
                    return response;
                }
            }

            try
            {
                CommonUtils utils = GetCommonUtils();
                // This run's own Running row is saved straight away, so a concurrent call sees it
                // at the lock check above; the finally block later completes it.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0; //default for everyrun
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = utils.GetLastUpdateDateServiceConfiguration("RetryFailedTransferedOrders", "NORDEMEXTasks");
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // select orders tranfer failed based on system conf
                DateTime retryTransferDate = DateTime.Now;
                // Used when no retry-limit setting exists; if the stored column is not a valid
                // integer, int.TryParse sets the limit to 0.
                int retryTransferCount = 3;
                var sysTransferRetryConf = systemConfigurationRepository.Query.Where(s => s.MainCategory == "Order Settings" && s.SubCategory == "Order Retry Limit" && s.SystemConfigType == "OrderRetryTransferCount" && !(string.IsNullOrEmpty(s.SystemConfigColumn1))).FirstOrDefault();
                if (sysTransferRetryConf != null)
                {
                    int.TryParse(sysTransferRetryConf.SystemConfigColumn1, out retryTransferCount);
                    // Only failures stamped after this setting's timestamp are retried; without a
                    // setting the cutoff stays at the current time.
                    retryTransferDate = sysTransferRetryConf.DateTimeStamp;
                }
                // Selects failed records of any service whose name contains "exportsalesorder" in
                // any letter case. For example, with a limit of 3, a record with 2 failed attempts
                // is retried and reaches 3, which keeps it out of later runs.
                var DataExchangeTransferRetry = dataExchangeRepository.Query
                    .Where(de => de.ServiceConfiguration != null
                        && !string.IsNullOrEmpty(de.ServiceConfiguration.ServiceName)
                        && de.ServiceConfiguration.ServiceName.ToLower().Contains("exportsalesorder")
                        && de.Status == DataExchangeStatusType.Failed
                        && de.FailedAttempts < retryTransferCount
                        && de.DateTimeStamp > retryTransferDate);

                if (DataExchangeTransferRetry.Any())
                {
                    // The first company row supplies the sales address used as the notification
                    // recipient.
                    CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
                    ManagementWebContent webContentData = GetCommonUtils().GetEmailContent("Order ReSent Notification", webContentRepository, companyDetail, companyDetail.CompanyEmailSales);
                    string htmlData = webContentData.Content;
                    DataExchangeTransferRetry.ToList().ForEach(transferDataExchange =>
                    {
                        try
                        {
                            // Each retry uses up one attempt and returns the record to Pending;
                            // these changes reach the database through the SaveChanges call after
                            // the loop.
                            transferDataExchange.FailedAttempts += 1;
                            transferDataExchange.Status = DataExchangeStatusType.Pending;
                            // The resend email is sent only when the template has content; if
                            // sending fails, the error is logged and the record still counts as
                            // transferred.
                            if (!string.IsNullOrEmpty(htmlData))
                            {
                                bool sumbitOrderRes = GetCommonUtils().SendOrderReSentMail(transferDataExchange.OrderId.ToString(), htmlData, companyDetail, communicationRepository, webContentData);
                                if (!sumbitOrderRes)
                                    logger.Error($"Error Send Order ReSent Notification: To : {companyDetail.CompanyEmailSales}");
                            }
                            orderTransferCount++;
                        }
                        catch (Exception ex)
                        {
                            // Rethrowing stops the ForEach, so later records are not processed and
                            // the SaveChanges after the loop is skipped; the outer catch then
                            // marks the run as failed.
                            failedToOrderTransferCount++;
                            MessageLog.AppendLine("<b style='color: red;'>" + ex.ToString() + "</b><br>");
                            throw;
                        }
                    });
                    dataExchangeRepository.SaveChanges();
                }
                else
                    MessageLog.AppendLine("<b style='color: green;'>No orders found to be transfered.</b><br>");

                // Reached only when every selected record was handled and saved, or when none
                // matched.
                status = true;
            }
            catch (Exception exp)
            {
                status = false;
                MessageLog.AppendLine("<b style='color: red;'>" + exp.GetException() + "</b><br>");
                logger.Error("Exception :  " + exp.GetException());
            }
            finally
            {
                // The summary is built in HTML; the message log gets it without the closing hint,
                // and SummaryMessage gets it with the hint.
                string summaryLog = string.Empty;
                summaryLog = summaryLog + "------ Summary ------<br>";
                summaryLog = summaryLog + "<b style='color: green;'>Number of orders transfered : " + orderTransferCount.ToString() + "</b><br>";
                summaryLog = summaryLog + "<b style='color: red;'>Number of orders failed to be transfered : " + failedToOrderTransferCount.ToString() + "</b><br>";
                MessageLog.AppendLine(summaryLog);
                summaryLog = summaryLog + "Please check data exchange records for more details.<br>";
                response.SummaryMessage=summaryLog;
                CommonUtils common = GetCommonUtils();
                try
                {
                    dataExchange.Added = 0;
                    dataExchange.Updated = orderTransferCount;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = failedToOrderTransferCount;
                    // debugDs is passed by reference; if the utility changes it, the changed text
                    // is treated as an error report and is added to the log.
                    string debugDs = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(status, serviceConfiguration, string.Empty,
                    string.Empty, runTime, runTime, dataExchange, ref debugDs, dataExchangeRepository, dataExchangeAuditRepository,
                    serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    if (MessageLog.ToString() != debugDs)
                    {
                        MessageLog.AppendLine(debugDs);
                        logger.Error(debugDs);
                    }
                }
                catch (System.Data.Entity.Core.EntityException entityEx)
                {
                    logger.Error("Database operation failed : " + entityEx);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + entityEx + "</b></br>");
                    response.Success = false;
                }
                // Success is set from status after any database error, so the final value is
                // decided by the main block's outcome.
                response.Success = status;
                response.Message = (MessageLog.ToString());
                // Clearing the log stops the next call on this instance from repeating this run's
                // messages.
                MessageLog.Clear();
            }
            return response;
        }
    }
}
