/*
 * Repository for AllPostCodeGroup entities with no members of its own; data access is inherited
 * from GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class AllPostCodeGroupRepository : GenericRepository<AllPostCodeGroup>,
		IAllPostCodeGroupRepository
    {
		public AllPostCodeGroupRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
