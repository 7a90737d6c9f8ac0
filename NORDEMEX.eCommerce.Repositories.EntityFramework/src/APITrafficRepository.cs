/*
 * Repository for APITraffic entities; it adds no members, so all behaviour comes from
 * GenericRepository over the given IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class APITrafficRepository : GenericRepository<APITraffic>,
		IAPITrafficRepository
    {
		public APITrafficRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
