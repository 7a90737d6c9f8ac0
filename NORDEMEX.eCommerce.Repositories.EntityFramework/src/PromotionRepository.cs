/*
 * Adds one query to the generic Promotion repository. It selects a warehouse's promotions whose
 * FromDate to ToDate range, both ends inclusive, covers the current local time, and returns them
 * as an unexecuted IQueryable built on the base Query.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.Common.Repositories;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionRepository : GenericRepository<Promotion>, IPromotionRepository
    {
        public PromotionRepository(IODSDbContext context)
            : base(context)
        {
        }

        public IQueryable<Promotion> GetActivePromotions(string warehouseCode)
        {
            return Query.Where(p => p.FromDate <= DateTime.Now && p.ToDate >= DateTime.Now && p.WarehouseCode == warehouseCode);
        }
    }
}
