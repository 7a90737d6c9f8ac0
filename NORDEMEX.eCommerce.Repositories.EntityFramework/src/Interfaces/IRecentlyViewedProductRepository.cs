/*
 * Declares the RecentlyViewedProduct repository contract, adding no members to IGenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IRecentlyViewedProductRepository : IGenericRepository<RecentlyViewedProduct>
    {
    }
}
