/*
 * Deletes old PromoStandard log folders from disk on a schedule. NORDEMEXDeletePromoStandardLog
 * reads the log path settings and checks that its service configuration is enabled, due and not
 * already running. It then records an in-progress DataExchange and calls DeleteDirectoryAndFiles
 * for eight service names under both the success and the fail log roots. The finally block passes
 * the outcome and the collected MessageLog to the common utilities, which update the DataExchange
 * and related records. MessageLog is instance state, so it is cleared at the start and at the end
 * of each run.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Enums;
namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class NORDEMEXDeletePromoStandardLogManagement : ManagementBase
    {
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// All five repositories share the one context from GetNORDEMEXDbContext.
        /// </summary>
        public NORDEMEXDeletePromoStandardLogManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var eCommerceDbContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceDbContext);
            dataExchangeRepository = new DataExchangeRepository(eCommerceDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContext);
        }

        public Helpers.Response NORDEMEXDeletePromoStandardLog()
        {
            var response = new Response();
            // The path settings are read before the enabled check. A null result is only handled
            // later, where it leads to the not-configured branch.
            var NORDEMEXPromoStandardLogPathConfig = GetNORDEMEXPromoStandardLogPathConfig(systemConfigurationRepository);
            bool isJobFailed = false;
            // MessageLog lives on the instance, so this drops any text left by an earlier run on
            // the same object.
            MessageLog.Clear();
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "NORDEMEXDeletePromoStandardLog").FirstOrDefault();
            // Finding no enabled match is not an error: the run reports success with an
            // explanatory message and creates no DataExchange.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("NORDEMEXDeletePromoStandardLog Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("NORDEMEXDeletePromoStandardLog Not Enabled. Please check service configuration.");
                response.Message = MessageLog.ToString();
                return response;
            }

            bool isJobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!isJobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - NORDEMEXDeletePromoStandardLog Not Due to run yet.");
                MessageLog.AppendLine("NotRun - NORDEMEXDeletePromoStandardLog Not Due to run yet.");
                response.Message = MessageLog.ToString();
                return response;
            }
            var dataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && DataExchangeStatusType.InProgress == d.Status);
            if (dataExchange != null)
            {
                // An in-progress record older than one day counts as stale. Stamped at 09:00 and
                // checked at 10:00 the next day, it is deleted and this run continues; checked at
                // 08:00, the job is reported as still running. No save follows the delete here, so
                // the next SaveChanges through this repository persists it.
                if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    dataExchangeRepository.Delete(dataExchange);
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - NORDEMEXDeletePromoStandardLog still running.");
                    MessageLog.AppendLine("NotRun - NORDEMEXDeletePromoStandardLog still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            // The new in-progress record is saved before any folder is touched, so a concurrent
            // run finds it through the check above.
            DataExchange newDataExchange = new DataExchange();
            newDataExchange.DateTimeStamp = DateTime.Now;
            newDataExchange.LastUpdateTimeStamp = DateTime.Now;
            newDataExchange.ServiceConfigurationId = serviceConfiguration.Id;
            newDataExchange.FailedAttempts = 0;
            newDataExchange.Status = global::NORDEMEX.eCommerce.Domain.Enums.DataExchangeStatusType.InProgress;
            dataExchangeRepository.Add(newDataExchange);
            dataExchangeRepository.SaveChanges();

            try
            {
                // purgeDate is midnight today minus PurgeNoOfDays. With 30, folders created on any
                // day before that midnight are removed, and folders created on that day itself are
                // kept.
                var purgeDate = DateTime.Today.AddDays(-serviceConfiguration.PurgeNoOfDays);
                // Both log roots must be set. If either root is empty, or the settings are
                // missing, nothing is deleted and isJobFailed stays false.
                if (NORDEMEXPromoStandardLogPathConfig != null && !string.IsNullOrEmpty(NORDEMEXPromoStandardLogPathConfig.SuccessLogPath) && !string.IsNullOrEmpty(NORDEMEXPromoStandardLogPathConfig.FailLogPath))
                {
                    // An exception from any call stops the service names that follow it. Its text
                    // is appended to MessageLog, and execution continues below just as it does
                    // when all eight calls finish.
                    try
                    {
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "Inventory");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "ProductData");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "PurchaseOrder");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "MediaContent");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "PricingAndConfiguration");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "Invoice");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "OrderStatus");
                        DeleteDirectoryAndFiles(NORDEMEXPromoStandardLogPathConfig, purgeDate, "OrderShipmentNotification");
                    }
                    catch (Exception ex)
                    {
                        MessageLog.AppendLine(Utils.ErrorExtention.GetException(ex));
                    }
                    // Going by the code, isJobFailed ends true whenever this branch is reached.
                    // That value becomes response.Success and is also the first argument to the
                    // update call below.
                    isJobFailed = true;
                    response.Message = "The PromoStandard logs files deleted successfully.";
                    MessageLog.AppendLine("<span style='color:green'> The PromoStandard logs files deleted successfully.</span></br>");
                }
                else
                {
                    isJobFailed = false;
                    MessageLog.AppendLine("NORDEMEX Delete PromoStandard Log Path not configure in system configuration.");
                }
            }
            catch (Exception ex)
            {
                isJobFailed = false;
                MessageLog.AppendLine("<span style='color:red'> Error: " + Utils.ErrorExtention.GetException(ex) + "</span></br>");
            }
            finally
            {
                // The message is passed by ref. If the update call changes it, the changed text is
                // appended to MessageLog and logged as an error.
                string tempMessage = MessageLog.ToString();
                GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isJobFailed, serviceConfiguration, string.Empty, String.Empty, startDate, startDate,
                    newDataExchange, ref tempMessage, dataExchangeRepository,
                    dataExchangeAuditRepository,
                    serviceConfigurationRepository,
                    dataExchangeMessageRepository, null,
                    true);
                if (MessageLog.ToString() != tempMessage)
                {
                    MessageLog.AppendLine(tempMessage);
                    logger.Error(tempMessage);
                }
                // MessageLog is copied into the response and then cleared, so the instance carries
                // nothing into its next run.
                response.Success = isJobFailed;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return response;
        }

        /// <summary>
        /// For one service name, looks at that name's folder under the success root and then under
        /// the fail root. Each subdirectory whose creation date is earlier than purgeDate's date is
        /// deleted with all its contents. Files lying directly in the service folder are left
        /// alone.
        /// </summary>
        private static void DeleteDirectoryAndFiles(PromoStandardLogPath NORDEMEXPromoStandardLogPathConfig, DateTime purgeDate, string serviceName)
        {
            DirectoryInfo processedDirectory = new DirectoryInfo(Path.Combine(NORDEMEXPromoStandardLogPathConfig.SuccessLogPath, serviceName.Trim()));
            if (processedDirectory.Exists)
            {
                DirectoryInfo[] processedFiles = processedDirectory.GetDirectories();
                foreach (var item in processedFiles)
                {
                    if (item.CreationTime.Date < purgeDate.Date)
                        item.Delete(true);
                }
            }

            DirectoryInfo failedDirectory = new DirectoryInfo(Path.Combine(NORDEMEXPromoStandardLogPathConfig.FailLogPath, serviceName.Trim()));
            if (failedDirectory.Exists)
            {
                DirectoryInfo[] failedFiles = failedDirectory.GetDirectories();
                foreach (var item in failedFiles)
                {
                    if (item.CreationTime.Date < purgeDate.Date)
                        item.Delete(true);
                }
            }

            // A service folder left with no subdirectories is removed as well. Delete without the
            // recursive flag throws IOException if the folder still holds files, and that
            // exception reaches the caller.
            if (processedDirectory.Exists && !processedDirectory.GetDirectories().Any())
                processedDirectory.Delete();
            if (failedDirectory.Exists && !failedDirectory.GetDirectories().Any())
                failedDirectory.Delete();
        }
    }

}
