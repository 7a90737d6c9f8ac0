/*
 * Repository for ProductService entities that adds nothing beyond passing its IODSDbContext to the
 * GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductServiceRepository : GenericRepository<ProductService>, IProductServiceRepository
    {

        public ProductServiceRepository(IODSDbContext context) : base(context)
        {

        }

    }
}
