/*
 * Repository for DeliveryCharges entities that adds nothing beyond handing its IODSDbContext to
 * the GenericRepository base class.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class DeliveryChargeRepository : GenericRepository<DeliveryCharges>, IDeliveryChargeRepository
    {
        public DeliveryChargeRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
