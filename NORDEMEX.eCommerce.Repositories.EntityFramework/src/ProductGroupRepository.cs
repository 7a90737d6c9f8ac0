/*
 * Ties the generic repository base to PromotionGroup entities over the given IODSDbContext,
 * exposed as IPromotionGroupRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductGroupRepository : GenericRepository<PromotionGroup>, IPromotionGroupRepository
    {
        public ProductGroupRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
