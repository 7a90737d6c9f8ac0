/*
 * Repository for ProductVisibility entities with no members of its own; the constructor passes the
 * IODSDbContext it receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductVisibilityRepository : GenericRepository<ProductVisibility>, IProductVisibilityRepository
    {
        public ProductVisibilityRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
