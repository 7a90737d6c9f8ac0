/*
 * Repository for DataExchangeAudit entities that adds no members and passes the IODSDbContext it
 * receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class DataExchangeAuditRepository : GenericRepository<DataExchangeAudit>, IDataExchangeAuditRepository
    {
        public DataExchangeAuditRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
