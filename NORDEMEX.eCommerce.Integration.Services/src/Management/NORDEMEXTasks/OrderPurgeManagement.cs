/*
 * Deletes order history headers older than a configured number of days, together with their lines
 * and the data exchange rows, audits and messages tied to those orders, and reports the outcome as
 * HTML-formatted text. PurgeOrderHistory checks the configuration, the schedule and any run
 * already in progress, then saves a Processing data exchange row and calls PurgeHistoryOrders. Its
 * finally block then records the counts and the final status through the common utilities. All
 * repositories are built on one context created in the constructor. MessageLog collects text
 * across a call and is cleared at its end.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    public class OrderPurgeManagement : ManagementBase
    {
        #region "Private Properties"
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository { get; set; }

        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IUserOrderBasketLineRepository userOrderBasketLineRepository { get; set; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        /// <summary>
        /// Set in the finally block of PurgeOrderHistory from the purge result; each run assigns
        /// only one of the two, deleted on success and failed otherwise.
        /// </summary>
        private int deletedOrderCount = 0;
        private int failedDeleteOrderCount = 0;

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        public OrderPurgeManagement(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Every repository below receives this same context instance.
            var context = GetNORDEMEXDbContext();

            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(context);
            userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(context);

            userOrderBasketHeaderRepository = new UserOrderBasketHeaderRepository(context);
            userOrderBasketLineRepository = new UserOrderBasketLineRepository(context);

            // PurgeOrderHistory appends to this log and clears it again before returning.
            this.MessageLog = new StringBuilder();
        }

        /// <summary>
        /// Returns Success true when the job is disabled, not due or already running, so only a
        /// failed purge reports false; Message carries the accumulated HTML log.
        /// </summary>
        public Response PurgeOrderHistory()
        {
            int result = 0;
            Response response = new Response();
            response.Success = false;
            var dataExchange = (DataExchange)null;
            DateTime startTime = DateTime.Now;
            bool isPurgeSucceed = false;

            // Takes the first enabled configuration row for this service; none found ends the call
            // early as a success, not an error.
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "PurgeOrderHistory").FirstOrDefault();
            if (serviceConfiguration == null)
            {
                // Not Enabled Yet
                response.Success = true;
                logger.Info("PurgeOrderHistory Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("PurgeOrderHistory Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // The shared utility decides from the configuration whether the schedule is due; a
            // not-due result is also reported as success.
            var runJob = this.GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!runJob)
            {
                response.Success = true;
                logger.Info("NotRun - PurgeOrderHistory Not Due to run yet.");
                MessageLog.AppendLine("NotRun - PurgeOrderHistory Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // Check if already run PurgeOrderHistory
            var dataExchangeQuery = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Processing).FirstOrDefault();
            // A Processing row for this configuration marks a run in progress. A row stamped more
            // than a day ago is deleted and the purge continues; a newer one stops this call.
            if (dataExchangeQuery != null)
            {
                //Delete if it is still in processing state for 1 day as there might be something wrong
                if(dataExchangeQuery.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeQuery);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - PurgeOrderHistory still running.");
                    MessageLog.AppendLine("NotRun - PurgeOrderHistory still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                var com = this.GetCommonUtils();
                // The Processing row is saved before any deletion, so a call that starts meanwhile
                // finds it in the check above and does not run.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Processing;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = com.GetLastUpdateDateServiceConfiguration("PurgeOrderHistory", "NORDEMEXTasks");
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // With PurgeNoOfDays of 30, the cutoff is midnight thirty days before today, and
                // only headers stamped strictly earlier qualify.
                var purgeDate = DateTime.Today.AddDays(-serviceConfiguration.PurgeNoOfDays);

                // The header query is passed unexecuted; PurgeHistoryOrders runs it and returns
                // how many headers matched.
                result = PurgeHistoryOrders(userOrderHistoryHeaderRepository.Query.Where(de => de.DateTimeStamp < purgeDate).AsQueryable(), dataExchangeRepository, dataExchangeAuditRepository, dataExchangeMessageRepository, userOrderHistoryLineRepository, userOrderHistoryHeaderRepository);
                isPurgeSucceed = true;
            }
            catch (Exception ex)
            {
                isPurgeSucceed = false;
                // The exception text goes into the HTML log in red, and isPurgeSucceed stays
                // false, so the finally block reports failure.
                MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                logger.Error("Exception :  " + ex.GetException());
            }
            finally
            {
                string summaryMessage = string.Empty;

                if (isPurgeSucceed)
                    deletedOrderCount = result;
                else
                    failedDeleteOrderCount = result;

                // The summary is HTML; its last line about data exchange records is added after
                // the summary has been appended to MessageLog, so it reaches only
                // response.SummaryMessage.
                summaryMessage += "------ Summary ------<br>";
                summaryMessage += "<b style='color: green;'>Number of orders deleted : " + deletedOrderCount.ToString() + "</b><br>";
                summaryMessage += "<b style='color: red;'>Number of records failed to be deleted : " + failedDeleteOrderCount.ToString() + "</b><br>";

                MessageLog.AppendLine(summaryMessage);
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                var com = this.GetCommonUtils();
                try
                {
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = deletedOrderCount;
                    dataExchange.Failed = failedDeleteOrderCount;
                    var message = MessageLog.ToString();
                    // The start time is passed for both time arguments. The message goes by ref so
                    // the utility can change it; the comparison below treats any change as an
                    // error to log.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isPurgeSucceed, serviceConfiguration, "", "", startTime, startTime, dataExchange
                                                                                    , ref message
                                                                                    , dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    if (MessageLog.ToString() != message)
                    {
                        MessageLog.AppendLine(message);
                        logger.Error(message);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    this.MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                response.Success = isPurgeSucceed;
                response.Message = MessageLog.ToString();
                // Clearing lets the next call on this instance start with an empty log.
                MessageLog.Clear();
            }

            return response;
        }

        /// <summary>
        /// Counts the matching headers before anything is removed and returns that count, or 0 when
        /// none match. Records are deleted from the dependents up to the headers: audits and
        /// messages, then data exchange rows, then lines, then headers. Each group is saved before
        /// the next begins.
        /// </summary>
        public int PurgeHistoryOrders(IQueryable<UserOrderHistoryHeaderDetail> orderQuery, IDataExchangeRepository dataExchangeRepository, IDataExchangeAuditRepository dataExchangeAuditRepository, IDataExchangeMessageRepository dataExchangeMessageRepository, IUserOrderHistoryLineRepository userOrderHistoryLineRepository, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            int result = 0;
            if (orderQuery.Any())
            {
                result = orderQuery.Count();

                //Delete DataExchange,DataExchangeAudit,DataExchangeMessage respectively
                var dataExchangeQuery = dataExchangeRepository.Query.Where(de => orderQuery.Any(o => de.OrderId == o.Id)).AsEnumerable();

                if (dataExchangeQuery.Any())
                {
                    // Audits are removed before their data exchange rows, which are deleted only
                    // after both audits and messages are saved.
                    dataExchangeAuditRepository.Query.Where(da => dataExchangeQuery.Any(d => da.DataExchangeId == d.Id)).ToList().ForEach(dataExchangeAuditRepository.Delete);
                    dataExchangeAuditRepository.SaveChanges();

                    dataExchangeMessageRepository.Query.Where(da => dataExchangeQuery.Any(d => da.DataExchangeId == d.Id)).ToList().ForEach(dataExchangeMessageRepository.Delete);
                    dataExchangeMessageRepository.SaveChanges();

                    // Runs the deferred query again, after audits and messages are gone, and
                    // deletes the data exchange rows themselves.
                    dataExchangeQuery.ToList().ForEach(dataExchangeRepository.Delete);
                    dataExchangeRepository.SaveChanges();
                }

                //Delete UserOrderHistoryLine based on orderQuery
                userOrderHistoryLineRepository.Query.Where(ol => orderQuery.Any(o => ol.OrderId == o.Id)).ToList().ForEach(userOrderHistoryLineRepository.Delete);
                userOrderHistoryLineRepository.SaveChanges();

                //Delete UserOrderHistoryHeader based on orderQuery
                orderQuery.ToList().ForEach(userOrderHistoryHeaderRepository.Delete);
                userOrderHistoryHeaderRepository.SaveChanges();
            }

            return result;
        }

        /// <summary>
        /// Follows the same order for basket data: lines whose OrderId matches a basket header
        /// first, then the headers. It touches no data exchange records and returns no count.
        /// </summary>
        public void PurgeBasketOrders(IQueryable<UserOrderBasketHeader> orderQuery, IUserOrderBasketLineRepository userOrderBasketLineRepository, IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository)
        {
            if (orderQuery.Any())
            {
                //Delete UserOrderBasketLine based on orderQuery
                userOrderBasketLineRepository.Query.Where(ol => orderQuery.Any(o => ol.OrderId == o.Id)).ToList().ForEach(userOrderBasketLineRepository.Delete);
                userOrderBasketLineRepository.SaveChanges();

                //Delete UserOrderBasketHeader based on orderQuery
                orderQuery.ToList().ForEach(userOrderBasketHeaderRepository.Delete);
                userOrderBasketHeaderRepository.SaveChanges();
            }
        }
    }
}
