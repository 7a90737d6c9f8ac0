/*
 * Ties the generic repository base to PromotionLine entities over the given IODSDbContext, exposed
 * as IPromotionLineRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionLineRepository : GenericRepository<PromotionLine>, IPromotionLineRepository
    {
        public PromotionLineRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
