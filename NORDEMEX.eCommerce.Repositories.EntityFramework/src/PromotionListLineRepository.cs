/*
 * Ties the generic repository base to PromotionListLine entities over the given IODSDbContext,
 * exposed as IPromotionListLineRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionListLineRepository : GenericRepository<PromotionListLine>, IPromotionListLineRepository
    {
        public PromotionListLineRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
