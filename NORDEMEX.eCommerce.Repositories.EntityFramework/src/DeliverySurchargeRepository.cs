/*
 * Repository for DeliverySurcharge entities; it only passes its IODSDbContext to GenericRepository
 * and inherits everything else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class DeliverySurchargeRepository : GenericRepository<DeliverySurcharge>,
		IDeliverySurchargeRepository
    {
		public DeliverySurchargeRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
