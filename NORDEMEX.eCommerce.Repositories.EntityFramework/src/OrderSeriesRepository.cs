/*
 * Repository for OrderSeries entities; it adds no members, inheriting everything from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class OrderSeriesRepository : GenericRepository<OrderSeries>,
		IOrderSeriesRepository
    {
		public OrderSeriesRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
