/*
 * Repository for DataExchange entities with no members of its own; the constructor passes its
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class DataExchangeRepository : GenericRepository<DataExchange>, IDataExchangeRepository
    {
        public DataExchangeRepository(IODSDbContext context):base(context)
        {

        }
    }
}
