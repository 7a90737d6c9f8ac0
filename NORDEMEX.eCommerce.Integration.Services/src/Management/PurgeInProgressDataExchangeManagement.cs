/*
 * Resets order data exchanges still marked InProgress back to Pending, either for the
 * configurations of one service type or for all types, and returns the outcome as a Response. The
 * constructor builds its repositories over one database context taken from the base class. The
 * public method first reads the matching configuration ids, then loads the exchanges that match
 * them, changes those exchanges in memory and saves once.
 */
using log4net;
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Linq;
using System.Reflection;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class PurgeInProgressDataExchangeManagement : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        public PurgeInProgressDataExchangeManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // All three repositories are built over this single context instance.
            NORDEMEXDbContext nordemexDbContext = GetNORDEMEXDbContext();

            this.dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
        }

        /// <summary>
        /// Sets the order exchanges of the serviceType's configurations (all types when none is
        /// given) that are still InProgress back to Pending, so the next export run sends those
        /// orders again, and notes the reset in each one's audit.
        /// </summary>
        public Response PurgeInProgressDataExchange(string serviceType)
        {
            Response response = new Response();
            try
            {
                // A null or empty serviceType keeps every configuration. Otherwise both sides are
                // upper-cased, so "export" matches a configuration of type "Export".
                var serviceConfigurationIds = serviceConfigurationRepository.Query
                    .Where(sc => string.IsNullOrEmpty(serviceType) || sc.ServiceType.ToUpper() == serviceType.ToUpper())
                    .Select(sc => sc.Id).ToList();
                // Only exchanges tied to an order (OrderId set) and currently InProgress are
                // picked. The configuration ids were loaded first, so this filter is a Contains
                // over that list.
                var inProgressDataExchanges = dataExchangeRepository.Query
                    .Where(d => serviceConfigurationIds.Contains(d.ServiceConfigurationId) && d.Status == DataExchangeStatusType.InProgress && d.OrderId != null)
                    .ToList();
                foreach (var dataExchange in inProgressDataExchanges)
                {
                    dataExchange.Status = DataExchangeStatusType.Pending;
                    dataExchange.DataExchangeAudits.Add(new DataExchangeAudit
                    {
                        AuditMessage = "In-progress export of order " + dataExchange.OrderId + " set back to Pending.",
                        DateTimeStamp = DateTime.Now
                    });
                }
                // One save follows the loop for all status changes and new audits. When nothing
                // matched, it still runs and the count reported below is 0.
                dataExchangeRepository.SaveChanges();

                response.Success = true;
                response.Message = "Number of in-progress data exchanges set back to Pending : " + inProgressDataExchanges.Count;
                logger.Info(response.Message);
            }
            catch (Exception ex)
            {
                // Any exception from the queries, the loop or the save ends here and is returned
                // as a failed Response rather than thrown to the caller.
                response.Success = false;
                response.Message = "PurgeInProgressDataExchange : " + ex.GetException();
                logger.Error(response.Message);
            }
            return response;
        }
    }
}
