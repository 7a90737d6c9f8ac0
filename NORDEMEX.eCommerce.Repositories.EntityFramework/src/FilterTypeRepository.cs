/*
 * FilterType repository: all data access is inherited from GenericRepository<FilterType> over the
 * given IODSDbContext, exposed through IFilterTypeRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FilterTypeRepository : GenericRepository<FilterType>, IFilterTypeRepository
    {
        public FilterTypeRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
