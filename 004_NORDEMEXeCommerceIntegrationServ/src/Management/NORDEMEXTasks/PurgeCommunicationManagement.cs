using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.MailChimp;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Job class for purging communications. The constructor wires the repositories to one shared
    /// context.
    /// </summary>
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
        /// All repositories get the same context, so their tracked changes are saved together.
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
            // Replaces any MessageLog the base constructor set, so each instance starts with an
            // empty log.
            MessageLog = new StringBuilder();
        }

    }
}
