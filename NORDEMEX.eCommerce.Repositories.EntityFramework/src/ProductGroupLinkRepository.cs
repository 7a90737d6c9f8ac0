/*
 * Ties the generic repository base to PromotionGroupLink entities over the given IODSDbContext,
 * exposed as IPromotionGroupLinkRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductGroupLinkRepository : GenericRepository<PromotionGroupLink>, IPromotionGroupLinkRepository
    {
        public ProductGroupLinkRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
