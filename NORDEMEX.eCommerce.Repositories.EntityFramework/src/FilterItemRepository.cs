/*
 * FilterItem repository: all data access is inherited from GenericRepository<FilterItem> over the
 * given IODSDbContext, exposed through IFilterItemRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FilterItemRepository : GenericRepository<FilterItem>, IFilterItemRepository
    {
        public FilterItemRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
