/*
 * Deletes guest users created before a cutoff date, together with their order history, the
 * DataExchange records tied to those orders and their addresses. The shared NORDEMEXTasksPurge.Run
 * receives the configuration and exchange repositories plus a lambda. The lambda gets the cutoff
 * and two counters by reference and does the deleting. All repositories share one context, so each
 * user's deletions are saved together.
 */
using System;
using System.Linq;

using log4net;

using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Task class built on ManagementBase, which supplies the database context the repositories
    /// share.
    /// </summary>
    internal class PurgeGuestUserDataManagement:ManagementBase
    {     

        #region "Properties"

        IDataExchangeRepository dataExchangeRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }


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

        /// <summary>
        /// Every repository is built on the same context, so a single SaveChanges commits deletes
        /// staged through any of them.
        /// </summary>
        public PurgeGuestUserDataManagement(String eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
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

        /// <summary>
        /// Deletes guest users (UserTypeFlag "G") created before the PurgeGuestUsers
        /// configuration's PurgeNoOfDays, counted back from midnight today, with their data, and
        /// records the run as a DataExchange. A disabled, not yet due or still running job
        /// returns success without deleting.
        /// </summary>
        public Response PurgeGuestUsers()
        {
            // Run is given this task's service type, the message type constant and a label for its
            // messages. The lambda reports its results through the deleted and failed counters.
            return NORDEMEXTasksPurge.Run(this, logger, "NORDEMEXTasks", Consts.MESSAGETYPE_PurgeGuestUsers, "guest users",
                serviceConfigurationRepository, dataExchangeRepository, dataExchangeAuditRepository, dataExchangeMessageRepository,
                (DateTime purgeDate, ref int deleted, ref int failed) =>
                {
                    // Each guest goes with its orders (and their exchange records), its addresses
                    // and the user row, one user a save; the first failure stops the run.
                    var guestUsers = userRepository.Query.Where(u => u.UserTypeFlag == "G" && u.DateTimeStamp < purgeDate).ToList();
                    // The failed counter starts at the number of guests found and drops by one per
                    // deleted user. For example, with 5 guests and an error on the third, deleted
                    // ends at 2 and failed at 3.
                    failed = guestUsers.Count;
                    foreach (var guestUser in guestUsers)
                    {
                        // The orders query is not materialized, so it is reused as a subquery for
                        // the exchange ids and the order lines before its rows are finally loaded
                        // for deletion.
                        var orders = userOrderHistoryHeaderRepository.Query.Where(o => o.UserId == guestUser.Id);
                        var dataExchangeIds = dataExchangeRepository.Query.Where(d => orders.Any(o => o.Id == d.OrderId)).Select(d => d.Id).ToList();
                        // Audits and messages are deleted before their exchanges, and order lines
                        // before their headers, so rows that refer to another record by id go
                        // first.
                        dataExchangeAuditRepository.Query.Where(a => dataExchangeIds.Contains(a.DataExchangeId)).ToList().ForEach(dataExchangeAuditRepository.Delete);
                        dataExchangeMessageRepository.Query.Where(m => dataExchangeIds.Contains(m.DataExchangeId)).ToList().ForEach(dataExchangeMessageRepository.Delete);
                        dataExchangeRepository.Query.Where(d => dataExchangeIds.Contains(d.Id)).ToList().ForEach(dataExchangeRepository.Delete);
                        userOrderHistoryLineRepository.Query.Where(l => orders.Any(o => o.Id == l.OrderId)).ToList().ForEach(userOrderHistoryLineRepository.Delete);
                        orders.ToList().ForEach(userOrderHistoryHeaderRepository.Delete);
                        userAddressRepository.Query.Where(a => a.UserId == guestUser.Id).ToList().ForEach(userAddressRepository.Delete);
                        userRepository.Delete(guestUser);
                        // The save runs once per user, so users deleted before a failure stay
                        // deleted.
                        userRepository.SaveChanges();
                        deleted++;
                        failed--;
                    }
                });
        }
    }
}
