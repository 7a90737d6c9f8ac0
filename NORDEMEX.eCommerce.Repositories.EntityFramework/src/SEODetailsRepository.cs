/*
 * Ties the generic repository base to SEODetails entities over the given IODSDbContext, exposed as
 * ISEODetailsRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SEODetailsRepository : GenericRepository<SEODetails>, ISEODetailsRepository
    {
        public SEODetailsRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
