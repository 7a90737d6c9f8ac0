/*
 * A purge job hands Run its repositories and a PurgeStep delegate. Run finds the configuration row
 * and decides whether the job may run. It then saves a DataExchange row for the run, calls the
 * delegate with the cutoff date and writes the delegate's counts back to that row. The
 * management's shared MessageLog collects the HTML text of the run and becomes the response
 * message.
 */
using System;
using System.Linq;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// One run of a purge job (the NORDEMEXTasks purges, and the integrations' PurgeLogs), as
    /// OrderPurgeManagement runs the order history purge: the job's enabled Service_Configuration row, the due and still-running checks, a DataExchange
    /// for the run and the summary. The job's own step deletes what is older than midnight today
    /// less PurgeNoOfDays. A disabled, not yet due or still running job returns success.
    /// </summary>
    internal static class NORDEMEXTasksPurge
    {
        /// <summary>
        /// Run starts both counters at zero and reads them after the delegate returns or throws, so
        /// counts made before a failure still reach the summary and the DataExchange row.
        /// </summary>
        public delegate void PurgeStep(DateTime purgeDate, ref int deletedCount, ref int failedCount);

        public static Response Run(ManagementBase management, ILog logger, string serviceType, string serviceName, string recordsName,
                                   IServiceConfigurationRepository serviceConfigurationRepository, IDataExchangeRepository dataExchangeRepository,
                                   IDataExchangeAuditRepository dataExchangeAuditRepository, IDataExchangeMessageRepository dataExchangeMessageRepository,
                                   PurgeStep purge)
        {
            Response response = new Response();
            DataExchange dataExchange = null;
            DateTime startTime = DateTime.Now;
            bool isPurgeSucceed = false;
            int deletedCount = 0;
            int failedDeleteCount = 0;
            var messageLog = management.MessageLog;

            // Only the first enabled row with this type and name is used; with none, the job is
            // reported as not enabled.
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType == serviceType && sc.ServiceName == serviceName).FirstOrDefault();
            string notRun = null;
            if (serviceConfiguration == null)
                notRun = serviceName + " Not Enabled. Please check service configuration.";
            else if (!management.GetCommonUtils().GetJobRunTime(serviceConfiguration))
                notRun = "NotRun - " + serviceName + " Not Due to run yet.";
            else
            {
                // A run left InProgress for more than a day is taken as dead and removed.
                var runningDataExchange = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress).FirstOrDefault();
                // Example: a run stamped at 09:00 yesterday is deleted once it is past 09:00
                // today, and this run goes ahead; before then the job is skipped as still running.
                if (runningDataExchange != null && runningDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    dataExchangeRepository.Delete(runningDataExchange);
                else if (runningDataExchange != null)
                    notRun = "NotRun - " + serviceName + " still running.";
            }
            // A skipped run returns success with only the reason in its message and writes no
            // DataExchange row.
            if (notRun != null)
            {
                response.Success = true;
                logger.Info(notRun);
                messageLog.AppendLine(notRun + "</br>");
                response.Message = messageLog.ToString();
                return response;
            }

            try
            {
                dataExchange = new DataExchange();
                management.GetCommonUtils().InitializeDataExchange(dataExchange, serviceName, serviceType);
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchange);
                // The row is saved before the delegate runs, so it exists even if the purge throws
                // and the finally block can record the failure on it.
                dataExchangeRepository.SaveChanges();

                // With PurgeNoOfDays 30, purgeDate is midnight 30 days before today, and the step
                // removes what is older than that.
                purge(DateTime.Today.AddDays(-serviceConfiguration.PurgeNoOfDays), ref deletedCount, ref failedDeleteCount);
                isPurgeSucceed = true;
            }
            catch (Exception ex)
            {
                messageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                logger.Error(serviceName + " : " + ex.GetException());
            }
            finally
            {
                string summaryMessage = "------ Summary ------<br>";
                summaryMessage += "<b style='color: green;'>Number of " + recordsName + " deleted : " + deletedCount.ToString() + "</b><br>";
                summaryMessage += "<b style='color: red;'>Number of " + recordsName + " failed to be deleted : " + failedDeleteCount.ToString() + "</b><br>";
                messageLog.AppendLine(summaryMessage);
                response.SummaryMessage = summaryMessage;

                // The object is non-null once constructed, so a failure in InitializeDataExchange
                // or SaveChanges still reaches this update with isPurgeSucceed false.
                if (dataExchange != null)
                {
                    // A purge only deletes, so the added and updated counts are always zero.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = deletedCount;
                    dataExchange.Failed = failedDeleteCount;
                    var message = messageLog.ToString();
                    management.GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isPurgeSucceed, serviceConfiguration, "", "", startTime, startTime, dataExchange, ref message,
                                                                                        dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                }

                response.Success = isPurgeSucceed;
                response.Message = messageLog.ToString();
                // The log is cleared only after its text has been copied into the response.
                messageLog.Clear();
            }
            return response;
        }
    }
}
