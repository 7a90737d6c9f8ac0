/*
 * Purges old communication records as a scheduled task. PurgeCommunicationHistory gives the shared
 * purge runner a delete step over the communication repository. The runner uses the service
 * configuration and data exchange repositories passed with it to decide whether to run and to
 * supply the cutoff. The constructor creates every repository over a single database context.
 */
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class PurgeCommunicationManagement : ManagementBase
    {
          private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The repositories share the context from GetNORDEMEXDbContext, and MessageLog starts
        /// empty for each instance.
        /// </summary>
        public PurgeCommunicationManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext _eCommerceDBContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(_eCommerceDBContext);
            dataExchangeRepository = new DataExchangeRepository(_eCommerceDBContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(_eCommerceDBContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(_eCommerceDBContext);
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(_eCommerceDBContext);
            userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(_eCommerceDBContext);
            communicationRepository = new CommunicationRepository(_eCommerceDBContext);
            MessageLog = new StringBuilder();
        }

        /// <summary>
        /// Deletes the communication (sent mail) records older than the PurgeCommunicationRecord
        /// configuration's PurgeNoOfDays, counted back from midnight today, and records the run as
        /// a DataExchange. A disabled, not yet due or still running job returns success without
        /// deleting.
        /// </summary>
        public Response PurgeCommunicationHistory()
        {
            return NORDEMEXTasksPurge.Run(this, logger, "NORDEMEXTasks", Consts.MESSAGETYPE_PurgeCommunicationRecord, "communication records",
                serviceConfigurationRepository, dataExchangeRepository, dataExchangeAuditRepository, dataExchangeMessageRepository,
                (DateTime purgeDate, ref int deleted, ref int failed) =>
                {
                    // Only records stamped strictly before purgeDate are selected, so with
                    // PurgeNoOfDays 90 a record stamped exactly at midnight 90 days back stays.
                    // The whole matching set is loaded into memory before any delete.
                    var communications = communicationRepository.Query.Where(c => c.DateTimeStamp < purgeDate).ToList();
                    // failed holds the full batch size until SaveChanges succeeds and is then
                    // reset to 0. A throw from Delete or SaveChanges therefore leaves every
                    // selected record counted as failed in the ref value, and deleted is set only
                    // when the save completes.
                    failed = communications.Count;
                    communications.ForEach(communicationRepository.Delete);
                    communicationRepository.SaveChanges();
                    deleted = communications.Count;
                    failed = 0;
                });
        }
    }
}
