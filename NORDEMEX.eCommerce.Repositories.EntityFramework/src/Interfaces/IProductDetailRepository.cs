/*
 * Extends the ProductDetail repository with four maintenance calls, each given an explicit
 * connection string.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IProductDetailRepository : IGenericRepository<ProductDetail>
    {
        /// <summary>
        /// Of the four calls, only this one is scoped by a message id.
        /// </summary>
        void UpdateProductDetailStockAvailableFlag(string eCommerceConnectionString, int messageId);
        void UpdateBestSellingProduct(string eCommerceConnectionString);
        void UpdateProductIsOnPromotionFlag(string eCommerceConnectionString);
        /// <summary>
        /// Takes the product ids as one string and returns a bool.
        /// </summary>
        bool UpdateProductSlugs(string eCommerceConnectionString, string productIds);
    }
}
