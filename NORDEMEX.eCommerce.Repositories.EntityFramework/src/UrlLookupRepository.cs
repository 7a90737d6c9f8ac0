/*
 * Ties the generic repository base to UrlLookup entities over the given IODSDbContext, exposed as
 * IUrlLookupRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UrlLookupRepository : GenericRepository<UrlLookup>, IUrlLookupRepository
    {
        public UrlLookupRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
