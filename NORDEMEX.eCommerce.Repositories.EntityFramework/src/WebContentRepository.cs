/*
 * Ties the generic repository base to WebContent entities over the given IODSDbContext, exposed as
 * IWebContentRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class WebContentRepository : GenericRepository<WebContent>, IWebContentRepository
    {
        public WebContentRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
