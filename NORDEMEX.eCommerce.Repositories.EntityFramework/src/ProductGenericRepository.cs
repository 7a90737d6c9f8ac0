/*
 * ProductGeneric repository: all data access is inherited from GenericRepository<ProductGeneric>
 * over the given IODSDbContext, exposed through IProductGenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductGenericRepository : GenericRepository<ProductGeneric>, IProductGenericRepository
    {
        public ProductGenericRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
