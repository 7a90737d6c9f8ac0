/*
 * ProductBackOfficeLink repository with no logic of its own: data access is inherited from
 * GenericRepository<ProductBackOfficeLink> over the given IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductBackOfficeLinkRepository : GenericRepository<ProductBackOfficeLink>, IProductBackOfficeLinkRepository
    {
        public ProductBackOfficeLinkRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
