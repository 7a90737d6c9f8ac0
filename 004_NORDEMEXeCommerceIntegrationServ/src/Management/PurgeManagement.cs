using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System.Reflection;
using NORDEMEX.eCommerce.Repositories.DTO.DataExchange;
using NORDEMEX.eCommerce.Domain.Entities.Order;
using System.Net.Mail;
using NORDEMEX.eCommerce.Repositories.DTO.Account.OrderSummary;
using NORDEMEX.eCommerce.Repositories.DTO.OrderSummary;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Sets up the repositories for data purging. They all share one DbContext, so changes made
    /// through them are tracked together. No purge operation exists in this class yet.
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

    }
}
