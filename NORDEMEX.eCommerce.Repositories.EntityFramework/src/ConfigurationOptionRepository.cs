/*
 * Repository for ConfigurationOption entities; its constructor forwards the IODSDbContext to
 * GenericRepository and nothing else is declared.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ConfigurationOptionRepository : GenericRepository<ConfigurationOption>,
		IConfigurationOptionRepository
    {
		public ConfigurationOptionRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
