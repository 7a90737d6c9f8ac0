/*
 * Group repository: all data access is inherited from GenericRepository<Group> over the given
 * IODSDbContext, exposed through IGroupRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class GroupRepository : GenericRepository<Group>, IGroupRepository
    {
        public GroupRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
