/*
 * Repository for ProductCustomerPromotion entities with no members of its own; the constructor
 * passes its IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductCustomerPromotionRepository : GenericRepository<ProductCustomerPromotion>, IProductCustomerPromotionRepository
    {
        public ProductCustomerPromotionRepository(IODSDbContext context) : base(context) { }
    }
}
