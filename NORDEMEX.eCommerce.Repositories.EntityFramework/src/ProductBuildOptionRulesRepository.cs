/*
 * Repository for ProductBuildOptionRules entities that adds nothing beyond passing the
 * IODSDbContext it receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductBuildOptionRulesRepository : GenericRepository<ProductBuildOptionRules>, IProductBuildOptionRulesRepository
    {
        public ProductBuildOptionRulesRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
