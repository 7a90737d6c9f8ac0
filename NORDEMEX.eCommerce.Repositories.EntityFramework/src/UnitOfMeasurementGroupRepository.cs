/*
 * Repository for UnitOfMeasurementGroup entities; it declares only a constructor that hands the
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class UnitOfMeasurementGroupRepository : GenericRepository<UnitOfMeasurementGroup>,
		IUnitOfMeasurementGroupRepository
    {
		public UnitOfMeasurementGroupRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
