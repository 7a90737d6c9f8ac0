/*
 * GroupFilterType repository: all data access is inherited from GenericRepository<GroupFilterType>
 * over the given IODSDbContext, exposed through IGroupFilterTypeRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class GroupFilterTypeRepository : GenericRepository<GroupFilterType>, IGroupFilterTypeRepository
    {
        public GroupFilterTypeRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
