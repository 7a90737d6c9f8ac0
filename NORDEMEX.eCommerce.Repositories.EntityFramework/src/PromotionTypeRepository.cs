/*
 * Ties the generic repository base to PromotionType entities over the given IODSDbContext, exposed
 * as IPromotionTypeRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionTypeRepository : GenericRepository<PromotionType>, IPromotionTypeRepository
    {
        public PromotionTypeRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
