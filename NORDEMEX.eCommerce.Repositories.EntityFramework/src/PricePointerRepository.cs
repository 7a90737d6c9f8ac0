/*
 * Ties the generic repository base to PricePointer entities over the given IODSDbContext, exposed
 * as IPricePointerRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PricePointerRepository : GenericRepository<PricePointer>, IPricePointerRepository
    {
        public PricePointerRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
