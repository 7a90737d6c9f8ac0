/*
 * Ties the generic repository base to PromotionList entities over the given IODSDbContext, exposed
 * as IPromotionListRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionListRepository : GenericRepository<PromotionList>, IPromotionListRepository
    {
        public PromotionListRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
