/*
 * Repository for CurrencyRate entities; all behaviour is inherited from GenericRepository, which
 * receives the IODSDbContext given here.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CurrencyRatesRepository : GenericRepository<CurrencyRate>,
		ICurrencyRatesRepository
    {
		public CurrencyRatesRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
