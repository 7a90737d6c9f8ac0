/*
 * Repository for CustomColumnSetting entities; it declares no members beyond a constructor
 * forwarding IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CustomColumnSettingRepository : GenericRepository<CustomColumnSetting>,
		ICustomColumnSettingRepository
    {
		public CustomColumnSettingRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
