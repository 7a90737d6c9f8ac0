/*
 * Repository for UnitOfMeasurement entities; it adds no members and inherits all behaviour from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class UnitOfMeasurementRepository : GenericRepository<UnitOfMeasurement>,
		IUnitOfMeasurementRepository
    {
		public UnitOfMeasurementRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
