/*
 * Repository for PromotionListHeader entities with no extra members; the constructor passes the
 * IODSDbContext it receives to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionListHeaderRepository : GenericRepository<PromotionListHeader>,  IPromotionListHeaderRepository
    {
        public PromotionListHeaderRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
