/*
 * Ties the generic repository base to PromotionProductList entities over the given IODSDbContext,
 * exposed as IPromotionProductListRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionProductListRepository : GenericRepository<PromotionProductList>, IPromotionProductListRepository
    {
        public PromotionProductListRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
