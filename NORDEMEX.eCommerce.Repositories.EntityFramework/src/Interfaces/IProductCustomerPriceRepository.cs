/*
 * Adds a per-user price generation call and a purge call, both given explicit connection strings.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IProductCustomerPriceRepository : IGenericRepository<ProductCustomerPrice>
    {
        /// <summary>
        /// Returns a bool, whereas the purge call returns nothing.
        /// </summary>
        bool GenerateProductPricesUser(string eCommerceConnectionString, string BOSystemId, int userId);
        void PurgeProductCustomerPrice(string eCommerceConnectionString);
    }
}
