using System;

using log4net;

using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Job for purging guest-user data; only its repositories and constructor are defined here.
    /// </summary>
    internal class PurgeGuestUserDataManagement:ManagementBase
    {     

        #region "Properties"

        IDataExchangeRepository dataExchangeRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }


        /// <summary>
        /// User, order history and address repositories cover the guest data, with the data
        /// exchange repositories recording the run.
        /// </summary>
        IUserRepository userRepository { get; set; }

        IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        IUserAddressRepository userAddressRepository { get; set; }
        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
      

        #endregion

        #region "Logging"

        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region "Constructor"

        public PurgeGuestUserDataManagement(String eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Every repository shares one context, so a single SaveChanges call commits changes
            // made through any of them together.
            var dbContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);

            userRepository = new UserRepository(dbContext);
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(dbContext);
            userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(dbContext);
            userAddressRepository = new UserAddressRepository(dbContext);            
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);         
        }

        #endregion
    }
}
