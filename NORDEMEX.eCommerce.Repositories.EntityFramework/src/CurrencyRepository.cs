/*
 * Currency repository: all data access is inherited from GenericRepository<Currency> over the
 * given IODSDbContext, exposed through ICurrencyRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class CurrencyRepository : GenericRepository<Currency>, ICurrencyRepository
    {
        public CurrencyRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
