/*
 * Declares an empty interface that neither inherits IGenericRepository nor defines members.
 */
namespace NORDEMEX.eCommerce.Repositories
{
    public interface IFetchProductsByPromotionRepository
    {
    }
}
