/*
 * Repository for RecentlyViewedProduct entities that adds nothing and passes the IODSDbContext it
 * receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class RecentlyViewedProductRepository : GenericRepository<RecentlyViewedProduct>, IRecentlyViewedProductRepository
    {
        public RecentlyViewedProductRepository(IODSDbContext context) : base(context) { }
    }
}
