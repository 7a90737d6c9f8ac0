/*
 * Repository for CarrierAssignmentRule entities; nothing is added beyond a constructor that passes
 * the IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CarrierAssignmentRuleRepository : GenericRepository<CarrierAssignmentRule>,
		ICarrierAssignmentRuleRepository
    {
		public CarrierAssignmentRuleRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
