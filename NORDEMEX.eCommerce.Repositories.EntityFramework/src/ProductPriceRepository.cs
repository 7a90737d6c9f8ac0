/*
 * ProductPrice repository: all data access is inherited from GenericRepository<ProductPrice> over
 * the given IODSDbContext, exposed through IProductPriceRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductPriceRepository : GenericRepository<ProductPrice>, IProductPriceRepository
    {
        public ProductPriceRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
