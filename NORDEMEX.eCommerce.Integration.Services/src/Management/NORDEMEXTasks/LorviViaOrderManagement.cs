/*
 * Purges old API traffic log rows as a scheduled task. PurgeAPITraffic gives the shared purge
 * runner a delete step over the API traffic repository. The runner uses the service configuration
 * and data exchange repositories passed with it to decide whether the job runs and to supply the
 * cutoff date. The constructor builds every repository over one database context.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class LorviViaOrderManagement : ManagementBase
    {
        private SystemConfigurationRepository systemConfigurationRepository { get; set; }
        private APITrafficRepository apiTrafficRepository { get; set; }
        private UserRepository userRepository { get; set; }
        private ServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private DataExchangeRepository dataExchangeRepository { get; set; }
        private DataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private DataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private int deletedCount = 0;
        private int failedDeleteCount = 0;
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Every repository receives the same context from GetNORDEMEXDbContext, and each new
        /// instance starts with an empty MessageLog builder.
        /// </summary>
        public LorviViaOrderManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var _eCommerceDBContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(_eCommerceDBContext);
            apiTrafficRepository = new APITrafficRepository(_eCommerceDBContext);
            userRepository = new UserRepository(_eCommerceDBContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(_eCommerceDBContext);
            dataExchangeRepository = new DataExchangeRepository(_eCommerceDBContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(_eCommerceDBContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(_eCommerceDBContext);
            MessageLog = new StringBuilder();
        }

        /// <summary>
        /// Deletes the API traffic log rows older than the PurgeAPITraffic configuration's
        /// PurgeNoOfDays, counted back from midnight today, and records the run as a DataExchange.
        /// A disabled, not yet due or still running job returns success without deleting.
        /// </summary>
        public Response PurgeAPITraffic()
        {
            return NORDEMEXTasksPurge.Run(this, logger, "NORDEMEXTasks", Consts.MESSAGETYPE_PurgeAPITraffic, "API traffic records",
                serviceConfigurationRepository, dataExchangeRepository, dataExchangeAuditRepository, dataExchangeMessageRepository,
                (DateTime purgeDate, ref int deleted, ref int failed) =>
                {
                    // The cutoff is strict, so a row stamped exactly at purgeDate is kept. With
                    // PurgeNoOfDays 7, only rows from before midnight seven days back are
                    // selected. All matching rows are loaded into memory before any of them is
                    // deleted.
                    var apiTraffics = apiTrafficRepository.Query.Where(t => t.DateTimeStamp < purgeDate).ToList();
                    // failed is set to the whole batch first and reset to 0 only after SaveChanges
                    // returns. If Delete or SaveChanges throws, the ref value left behind counts
                    // every selected row as failed, and deleted is assigned only on success.
                    failed = apiTraffics.Count;
                    apiTraffics.ForEach(apiTrafficRepository.Delete);
                    apiTrafficRepository.SaveChanges();
                    deleted = apiTraffics.Count;
                    failed = 0;
                });
        }
    }
}
