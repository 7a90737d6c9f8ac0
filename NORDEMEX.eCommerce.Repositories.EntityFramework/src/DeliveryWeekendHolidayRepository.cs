/*
 * Repository for DeliveryWeekendHoliday entities; nothing is declared beyond a constructor that
 * passes the IODSDbContext on to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class DeliveryWeekendHolidayRepository : GenericRepository<DeliveryWeekendHoliday>,
		IDeliveryWeekendHolidayRepository
    {
		public DeliveryWeekendHolidayRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
