/*
 * Ties the generic repository base to PromotionPriceOfferType entities over the given
 * IODSDbContext, exposed as IPromotionPriceOfferTypeRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionPriceOfferTypeRepository : GenericRepository<PromotionPriceOfferType>, IPromotionPriceOfferTypeRepository
    {
        public PromotionPriceOfferTypeRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
