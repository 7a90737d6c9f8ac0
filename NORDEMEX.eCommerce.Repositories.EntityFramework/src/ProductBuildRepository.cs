/*
 * Repository for ProductBuild entities that adds no members and hands the IODSDbContext it
 * receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductBuildRepository : GenericRepository<ProductBuild>, IProductBuildRepository
    {
        public ProductBuildRepository(IODSDbContext context) : base(context)
        {

        }

    }
}
