/*
 * Repository for BomComponent entities; it adds no members and inherits all behaviour from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class BomComponentRepository : GenericRepository<BomComponent>,
		IBomComponentRepository
    {
		public BomComponentRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
