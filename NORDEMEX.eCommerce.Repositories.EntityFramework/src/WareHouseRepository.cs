/*
 * Repository for WareHouse entities; it adds no members, so all behaviour comes from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class WareHouseRepository : GenericRepository<WareHouse>,
		IWareHouseRepository
    {
		public WareHouseRepository(IODSDbContext context)
            : base(context)
        {

        }

    }
}
