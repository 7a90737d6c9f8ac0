/*
 * Repository for BrandGroupSortOrder entities; it declares no members and relies entirely on
 * GenericRepository and the forwarded context.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class BrandGroupSortOrderRepository : GenericRepository<BrandGroupSortOrder>,
		IBrandGroupSortOrderRepository
    {
		public BrandGroupSortOrderRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
