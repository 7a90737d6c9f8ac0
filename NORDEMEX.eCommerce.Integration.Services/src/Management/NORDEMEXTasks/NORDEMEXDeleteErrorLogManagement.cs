/*
 * Deletes files older than one month from the Logs folder under the system physical path, running
 * as a scheduled task. The method uses the same gate as other tasks: an enabled configuration, a
 * due schedule, and no Running record younger than a day. It saves a Running DataExchange record
 * before touching any file and deletes the files one at a time. Finally it hands the outcome and
 * the message log to UpdateSystemConfigurationAndDataExchange, which may rewrite the log through
 * its ref argument.
 */
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
   internal class NORDEMEXDeleteErrorLogManagement : ManagementBase
    {
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
     

        public NORDEMEXDeleteErrorLogManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
        }

        public Response NORDEMEXDeleteErrorLog()
        {
            Response response = new Response();
            // The folder is built before the try, so any error while resolving the physical path
            // leaves the method without a run record.
            string erroLog = System.IO.Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "Logs");
            bool isAllRecordsProcess = false;

            MessageLog.Clear();

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "NORDEMEXDeleteErrorLog");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("NORDEMEXDeleteErrorLog Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("NORDEMEXDeleteErrorLog Not Enabled. Please check service configuration.");
                response.Message = MessageLog.ToString();
                return response;
            }

            var runTimes = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!runTimes)
            {
                response.Success = true;
                logger.Info("NotRun - NORDEMEXDeleteErrorLog Not Due to run yet.");
                MessageLog.AppendLine("NotRun - NORDEMEXDeleteErrorLog Not Due to run yet.");
                response.Message = MessageLog.ToString();
                return response;
            }

            DataExchange dataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            if (dataExchange != null)
            {
                // A Running record older than one day is treated as abandoned and deleted; a
                // younger one makes this call return without doing anything.
                if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    dataExchangeRepository.Delete(dataExchange);
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - NORDEMEXDeleteErrorLog still running.");
                    MessageLog.AppendLine("NotRun - NORDEMEXDeleteErrorLog still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            // The new record is marked Running and saved before the files are deleted, so an
            // overlapping call within a day finds it and stops.
            dataExchange = new DataExchange();
            dataExchange.DateTimeStamp = DateTime.Now;
            dataExchange.LastUpdateTimeStamp = DateTime.Now;
            dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
            dataExchange.FailedAttempts = 0;

            dataExchange.Status = DataExchangeStatusType.Running;
            dataExchangeRepository.Add(dataExchange);
            dataExchangeRepository.SaveChanges();
            try
            {
                if (!String.IsNullOrEmpty(erroLog))
                {
                    // Directory.GetFiles lists only files directly in the folder, not in
                    // subfolders. A missing folder throws, which the outer catch turns into a
                    // failed run.
                    string[] arrDirectoryList = Directory.GetFiles(erroLog);

                    int logFilesCounter = 0;
                    foreach (string file in arrDirectoryList)
                    {
                        try
                        {
                            FileInfo fi = new FileInfo(file);
                            // AddMonths(-1) moves to the same day of the previous month and clamps
                            // to that month's last day, so a run on a 31st uses the last day of
                            // the previous month as the cutoff.
                            if (fi.LastWriteTime < DateTime.Now.AddMonths(-1))
                            {
                                fi.Delete();
                                logFilesCounter++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A file that cannot be read or deleted is logged and skipped. The
                            // loop goes on, and the run still counts as fully processed.
                            MessageLog.AppendLine(ex.GetException());
                        }
                    }
                    isAllRecordsProcess = true;
                    // This text is overwritten in the finally block, where Message is set from
                    // MessageLog.
                    response.Message = response.Message + logFilesCounter.ToString() + " log files deleted successfully.";
                    MessageLog.AppendLine("<span style='color:green'> " + logFilesCounter.ToString() + " log files deleted successfully.</span></br>");
                }
                else
                {
                    isAllRecordsProcess = false;
                    MessageLog.AppendLine("NORDEMEX Delete Error Log Path not configure in dictionary lookup.");
                }
            }
            catch (Exception ex)
            {
                isAllRecordsProcess = false;
                MessageLog.AppendLine("<span style='color:red'> Error: " + ex.GetException() + "</span></br>");
            }
            finally
            {
                string messageLog = MessageLog.ToString();
                // startDate is passed for both date arguments. The helper receives the outcome
                // flag, the message log by ref, and the repositories it needs to update the run
                // and configuration records.
                GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isAllRecordsProcess, serviceConfiguration, "", "", startDate, startDate, dataExchange, ref messageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                // If the helper changed the log text, the whole changed text is appended to
                // MessageLog and also written as an error log entry.
                if (MessageLog.ToString() != messageLog)
                {
                    MessageLog.AppendLine(messageLog);
                    logger.Error(messageLog);
                }
                response.Success = isAllRecordsProcess;
                response.Message = MessageLog.ToString();
                // MessageLog is cleared after copying it into the response, so the next call
                // starts with an empty log.
                MessageLog.Clear();

            }

            return response;
        }
    }
}
