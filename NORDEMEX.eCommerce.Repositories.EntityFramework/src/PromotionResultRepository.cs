/*
 * Ties the generic repository base to PromotionResult entities over the given IODSDbContext,
 * exposed as IPromotionResultRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionResultRepository : GenericRepository<PromotionResult>, IPromotionResultRepository
    {
        public PromotionResultRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
