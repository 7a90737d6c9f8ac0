/*
 * Ties the generic repository base to SubGroupSortOrder entities over the given IODSDbContext,
 * exposed as ISubGroupSortOrderRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SubGroupSortOrderRepository : GenericRepository<SubGroupSortOrder>, ISubGroupSortOrderRepository
    {
        public SubGroupSortOrderRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
