/*
 * Repository for UnitOfMeasurementGroupDetail entities; it declares only a constructor that hands
 * the IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class UnitOfMeasurementGroupDetailRepository : GenericRepository<UnitOfMeasurementGroupDetail>,
		IUnitOfMeasurementGroupDetailRepository
    {
		public UnitOfMeasurementGroupDetailRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
