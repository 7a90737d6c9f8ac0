/*
 * Adds one lookup to the generic repository, keyed by session, customer, product and warehouse.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IGetPriceAndQtyBreaksRepository : IGenericRepository<GetPriceAndQtyBreaks>
    {
        /// <summary>
        /// Returns a single GetPriceAndQtyBreaks entity rather than a collection.
        /// </summary>
        GetPriceAndQtyBreaks GetPriceAndQtyBreaks(string sessionId, string customerLedger, string customerAccount, string productCode, string warehouseCode);
    }
}
