/*
 * Repository for ComponentGroup entities; it adds no members, so all behaviour comes from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ComponentGroupRepository : GenericRepository<ComponentGroup>,
		IComponentGroupRepository
    {
		public ComponentGroupRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
