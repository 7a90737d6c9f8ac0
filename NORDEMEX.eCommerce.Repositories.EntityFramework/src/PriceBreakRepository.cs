/*
 * Ties the generic repository base to PriceBreak entities over the given IODSDbContext, exposed as
 * IPriceBreakRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PriceBreakRepository : GenericRepository<PriceBreak>, IPriceBreakRepository
    {
        public PriceBreakRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
