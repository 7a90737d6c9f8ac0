/*
 * Ties the generic repository base to PromotionHeader entities over the given IODSDbContext,
 * exposed as IPromotionHeaderRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionHeaderRepository : GenericRepository<PromotionHeader>, IPromotionHeaderRepository
    {
        public PromotionHeaderRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
