using System;
using System.Linq;
using System.Runtime.Caching;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.Web
{
    /// <summary>
    /// The web shop's PricingHelper for callers that run outside the shop with their own
    /// connection string: the unit is given by its code, which is looked up in that database (the
    /// price itself comes from PricingHelper's NORDEMEXDbContext), and results can be kept in the
    /// memory cache for ten minutes.
    /// </summary>
    public static class PricingHelperWithConnectionString
    {
        public static GetSalePriceAndPromotions CallGetSalesPrice(string callType, User user, string customerLedger, string customerAccount, string productCode,
                                                                  string warehouseCode, decimal quantityOrdered, string quantityUnit, string uniqueSessionId,
                                                                  bool useCache, string BOSystemId, string connectionString)
        {
            // The session id is left out of the key: callers pass a new random one each time.
            string cacheKey = string.Join("|", "PricingHelperWithConnectionString", callType, user == null ? 0 : user.Id, customerLedger, customerAccount,
                                          productCode, warehouseCode, quantityOrdered, quantityUnit, BOSystemId, connectionString);
            if (useCache && MemoryCache.Default.Get(cacheKey) is GetSalePriceAndPromotions cached)
                return cached;

            int unitOfMeasurementId = 0;
            using (var context = new NORDEMEXDbContext(connectionString, true))
            {
                var unitOfMeasurement = new UnitOfMeasurementRepository(context).Query.FirstOrDefault(u => u.Code == quantityUnit);
                if (unitOfMeasurement != null)
                    unitOfMeasurementId = unitOfMeasurement.Id;
            }

            var result = PricingHelper.GetSalesPriceAndPromotions(callType, user, productCode, warehouseCode, quantityOrdered, unitOfMeasurementId, uniqueSessionId, BOSystemId);
            if (useCache && result != null)
                MemoryCache.Default.Set(cacheKey, result, DateTimeOffset.Now.AddMinutes(10));
            return result;
        }
    }
}
