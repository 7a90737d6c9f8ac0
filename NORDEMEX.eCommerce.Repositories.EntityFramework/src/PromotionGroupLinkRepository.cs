/*
 * Repository for PromotionGroupLink entities that adds no members and hands its IODSDbContext to
 * the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionGroupLinkRepository: GenericRepository<PromotionGroupLink>, IPromotionGroupLinkRepository
    {
        public PromotionGroupLinkRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
