/*
 * Ties the generic repository base to PromotionGroup entities over the supplied IODSDbContext,
 * exposed as IPromotionGroupRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionGroupRepository : GenericRepository<PromotionGroup>, IPromotionGroupRepository
    {
        public PromotionGroupRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
