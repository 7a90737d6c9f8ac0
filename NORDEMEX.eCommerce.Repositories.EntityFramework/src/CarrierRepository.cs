/*
 * Repository for Carrier entities; it adds no members, inheriting everything from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CarrierRepository : GenericRepository<Carrier>,
		ICarrierRepository
    {
		public CarrierRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
