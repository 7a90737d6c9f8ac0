/*
 * Repository for AllService entities; it only forwards its IODSDbContext to GenericRepository and
 * inherits all other behaviour.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class AllServiceRepository : GenericRepository<AllService>,
		IAllServiceRepository
    {
		public AllServiceRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
