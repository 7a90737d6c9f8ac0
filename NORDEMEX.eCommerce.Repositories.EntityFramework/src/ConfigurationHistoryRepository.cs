/*
 * Repository for ConfigurationHistory entities; its constructor forwards the IODSDbContext to
 * GenericRepository and nothing else is declared.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ConfigurationHistoryRepository : GenericRepository<ConfigurationHistory>,
		IConfigurationHistoryRepository
    {
		public ConfigurationHistoryRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
