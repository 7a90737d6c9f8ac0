/*
 * Ties the generic repository base to SystemConfiguration entities over the given IODSDbContext,
 * exposed as ISystemConfigurationRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SystemConfigurationRepository : GenericRepository<SystemConfiguration>, ISystemConfigurationRepository
    {
        public SystemConfigurationRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
