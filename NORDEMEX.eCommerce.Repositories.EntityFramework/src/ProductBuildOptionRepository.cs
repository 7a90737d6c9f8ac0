/*
 * Repository for ProductBuildOption entities with no members of its own; the constructor hands its
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductBuildOptionRepository : GenericRepository<ProductBuildOption>, IProductBuildOptionRepository
    {

        public ProductBuildOptionRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
