/*
 * Repository for CustomTableSettings entities; it declares no members beyond a constructor
 * forwarding IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CustomTableSettingRepository : GenericRepository<CustomTableSettings>,
		ICustomTableSettingRepository
    {
		public CustomTableSettingRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
