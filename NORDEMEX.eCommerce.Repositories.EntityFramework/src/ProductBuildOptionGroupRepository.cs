/*
 * Repository for ProductBuildOptionGroup entities that adds no members; its constructor passes the
 * IODSDbContext it receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductBuildOptionGroupRepository : GenericRepository<ProductBuildOptionGroup>, IProductBuildOptionGroupRepository
    {

        public ProductBuildOptionGroupRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
