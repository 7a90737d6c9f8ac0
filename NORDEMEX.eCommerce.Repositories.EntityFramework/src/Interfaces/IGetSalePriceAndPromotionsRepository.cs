/*
 * Adds one pricing call returning a GetSalePriceAndPromotions result.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IGetSalePriceAndPromotionsRepository : IGenericRepository<GetSalePriceAndPromotions>
    {
        /// <summary>
        /// Defaults bind at the interface call site, so omitting the last two arguments passes
        /// priceListId 0 and clearPromotionResult true.
        /// </summary>
        GetSalePriceAndPromotions GetSalePriceAndPromomotions(int userId, string sessionId, string callType, string productCode, string warehouseCode, decimal quantityOrdered, int unitOfMeasurementId, string BOSystemId, int priceListId = 0, bool clearPromotionResult = true);
    }
}
