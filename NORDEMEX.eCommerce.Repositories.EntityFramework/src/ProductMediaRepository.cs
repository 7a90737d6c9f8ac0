/*
 * ProductMedia repository: all data access is inherited from GenericRepository<ProductMedia> over
 * the given IODSDbContext, exposed through IProductMediaRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductMediaRepository : GenericRepository<ProductMedia>, IProductMediaRepository
    {
        public ProductMediaRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
