/*
 * Ties the generic repository base to PromotionOfferType entities over the given IODSDbContext,
 * exposed as IPromotionOfferTypeRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionOfferTypeRepository : GenericRepository<PromotionOfferType>, IPromotionOfferTypeRepository
    {
        public PromotionOfferTypeRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
