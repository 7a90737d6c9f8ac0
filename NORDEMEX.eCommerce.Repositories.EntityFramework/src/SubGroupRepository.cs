/*
 * SubGroup repository: all data access is inherited from GenericRepository<SubGroup> over the
 * given IODSDbContext, exposed through ISubGroupRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SubGroupRepository : GenericRepository<SubGroup>, ISubGroupRepository
    {
        public SubGroupRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
