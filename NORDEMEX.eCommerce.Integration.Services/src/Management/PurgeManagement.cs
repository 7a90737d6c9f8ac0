using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System.Reflection;
using System;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks;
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
        /// rows. Pending rows stay, as they are orders still waiting to be exported.
        /// </summary>
        private Response PurgeDataExchangeLogs(string serviceType)
        {
            return NORDEMEXTasksPurge.Run(this, logger, serviceType, "PurgeLogs", "data exchange records",
                serviceConfigurationRepository, dataExchangeRepository, dataExchangeAuditRepository, dataExchangeMessageRepository,
                (DateTime purgeDate, ref int deleted, ref int failed) =>
                {
                    // Children are deleted and saved before their DataExchange rows.
                    var serviceIds = serviceConfigurationRepository.Query.Where(sc => sc.ServiceType == serviceType).Select(sc => sc.Id).ToList();
                    var purgeIds = dataExchangeRepository.Query.Where(de => serviceIds.Contains(de.ServiceConfigurationId) && de.DateTimeStamp < purgeDate && de.Status != DataExchangeStatusType.Pending).Select(de => de.Id).ToList();

                    dataExchangeAuditRepository.Query.Where(da => purgeIds.Contains(da.DataExchangeId)).ToList().ForEach(dataExchangeAuditRepository.Delete);
                    dataExchangeAuditRepository.SaveChanges();

                    dataExchangeMessageRepository.Query.Where(dm => purgeIds.Contains(dm.DataExchangeId)).ToList().ForEach(dataExchangeMessageRepository.Delete);
                    dataExchangeMessageRepository.SaveChanges();

                    dataExchangeRepository.Query.Where(de => purgeIds.Contains(de.Id)).ToList().ForEach(dataExchangeRepository.Delete);
                    dataExchangeRepository.SaveChanges();

                    deleted = purgeIds.Count;
                });
        }

    }
}
