/*
 * Ties the generic repository base to SearchSynonym entities over the given IODSDbContext, exposed
 * as ISearchSynonymRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SearchSynonymRepository : GenericRepository<SearchSynonym>, ISearchSynonymRepository
    {
        public SearchSynonymRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
