/*
 * Repository for DataExchangeMessage entities; nothing is declared beyond a constructor that
 * passes the IODSDbContext on to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class DataExchangeMessageRepository : GenericRepository<DataExchangeMessage>,
       IDataExchangeMessageRepository
    {
        public DataExchangeMessageRepository(IODSDbContext context)
             : base(context)
        {

        }
    }
}
