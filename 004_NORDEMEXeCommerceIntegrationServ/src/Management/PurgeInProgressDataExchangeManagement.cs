using log4net;
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Reflection;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Clears data exchanges left in progress so stuck order exports can be picked up again.
    /// </summary>
    internal class PurgeInProgressDataExchangeManagement : ManagementBase
    {
        /// <summary>
        /// Logger is named after the declaring class.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        public PurgeInProgressDataExchangeManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // All three repositories are built on this one context instance, so entities read
            // through one of them are tracked by the same context as the others.
            NORDEMEXDbContext nordemexDbContext = GetNORDEMEXDbContext();

            this.dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
        }
    }
}
