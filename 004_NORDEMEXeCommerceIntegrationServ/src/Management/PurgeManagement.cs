using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System.Reflection;
using System;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.Net.Mail;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Sets up the repositories for data purging. They all share one DbContext, so changes made
    /// through them are tracked together.
    /// </summary>
    internal class PurgeManagement : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }


        public PurgeManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // A single context is shared by every repository below. It is created once per
            // instance and never disposed here.
            NORDEMEXDbContext nordemexDbContext = GetNORDEMEXDbContext();

            dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexDbContext);
            userAddressRepository = new UserAddressRepository(nordemexDbContext);
            userOrderBasketHeaderRepository = new UserOrderBasketHeaderRepository(nordemexDbContext);
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(nordemexDbContext);

        }

        /// <summary>
        /// Purges the Sage 1000 v1 data exchange logs (service type "Sagev1000").
        /// </summary>
        public Response PurgeDataExchangeLogsForSAGE_V1()
        {
            return PurgeDataExchangeLogs("Sagev1000");
        }

        /// <summary>
        /// Purges the Sage 1000 v2 data exchange logs (service type "Sagev1000v2").
        /// </summary>
        public Response PurgeDataExchangeLogsForSAGE_v2()
        {
            return PurgeDataExchangeLogs("Sagev1000v2");
        }

        /// <summary>
        /// Purges the Sage 1000 v3 data exchange logs (service type "Sagev1000v3").
        /// </summary>
        public Response PurgeDataExchangeLogsForSAGE_v3()
        {
            return PurgeDataExchangeLogs("Sagev1000v3");
        }

        /// <summary>
        /// Purges the Sage 1000 v4 data exchange logs (service type "Sagev1000v4").
        /// </summary>
        public Response PurgeDataExchangeLogsForSAGE_v4()
        {
            return PurgeDataExchangeLogs("Sagev1000v4");
        }

        /// <summary>
        /// Purges the SAP B1 data exchange logs (service type "SapB1").
        /// </summary>
        public Response PurgeDataExchangeLogsSAP()
        {
            return PurgeDataExchangeLogs("SapB1");
        }

        /// <summary>
        /// Runs the "PurgeLogs" service of one service type: its data exchange rows stamped before
        /// midnight today minus that row's PurgeNoOfDays are deleted with their audit and message
        /// rows. Pending rows stay, as they are orders still waiting to be exported. A missing or
        /// disabled PurgeLogs row, or one not due yet, ends the run with success.
        /// </summary>
        private Response PurgeDataExchangeLogs(string serviceType)
        {
            Response response = new Response();
            response.Success = false;
            DateTime startTime = DateTime.Now;
            bool isPurgeSucceed = false;
            int deletedCount = 0;
            DataExchange dataExchange = null;

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType == serviceType && sc.ServiceName == "PurgeLogs");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("PurgeLogs Not Enabled for " + serviceType + ". Please check service configuration.");
                MessageLog.AppendLine("PurgeLogs Not Enabled for " + serviceType + ". Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            if (!GetCommonUtils().GetJobRunTime(serviceConfiguration))
            {
                response.Success = true;
                logger.Info("NotRun - PurgeLogs for " + serviceType + " Not Due to run yet.");
                MessageLog.AppendLine("NotRun - PurgeLogs for " + serviceType + " Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            try
            {
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Processing;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = startTime;
                dataExchange.LastUpdateTimeStamp = startTime;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // Children are deleted and saved before their DataExchange rows.
                DateTime purgeDate = DateTime.Today.AddDays(-serviceConfiguration.PurgeNoOfDays);
                var serviceIds = serviceConfigurationRepository.Query.Where(sc => sc.ServiceType == serviceType).Select(sc => sc.Id).ToList();
                var purgeIds = dataExchangeRepository.Query.Where(de => serviceIds.Contains(de.ServiceConfigurationId) && de.DateTimeStamp < purgeDate && de.Status != DataExchangeStatusType.Pending).Select(de => de.Id).ToList();

                dataExchangeAuditRepository.Query.Where(da => purgeIds.Contains(da.DataExchangeId)).ToList().ForEach(dataExchangeAuditRepository.Delete);
                dataExchangeAuditRepository.SaveChanges();

                dataExchangeMessageRepository.Query.Where(dm => purgeIds.Contains(dm.DataExchangeId)).ToList().ForEach(dataExchangeMessageRepository.Delete);
                dataExchangeMessageRepository.SaveChanges();

                dataExchangeRepository.Query.Where(de => purgeIds.Contains(de.Id)).ToList().ForEach(dataExchangeRepository.Delete);
                dataExchangeRepository.SaveChanges();

                deletedCount = purgeIds.Count;
                isPurgeSucceed = true;
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed PurgeLogs for " + serviceType + " : " + ex + "</b><br>");
                logger.Error("Failed PurgeLogs for " + serviceType + " : " + ex);
            }
            finally
            {
                string summaryMessage = "------ Summary ------<br>";
                summaryMessage += "<b style='color: green;'>Number of data exchange records deleted : " + deletedCount.ToString() + "</b><br>";
                MessageLog.AppendLine(summaryMessage);
                response.SummaryMessage = summaryMessage;

                if (dataExchange != null)
                {
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = deletedCount;
                    dataExchange.Failed = 0;
                    string message = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isPurgeSucceed, serviceConfiguration, "", "", startTime, startTime, dataExchange, ref message,
                        dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    if (MessageLog.ToString() != message)
                    {
                        MessageLog.AppendLine(message);
                        logger.Error(message);
                    }
                }

                response.Success = isPurgeSucceed;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return response;
        }

    }
}
