/*
 * Ties the generic repository base to ServiceConfiguration entities over the given IODSDbContext,
 * exposed as IServiceConfigurationRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ServiceConfigurationRepository : GenericRepository<ServiceConfiguration>, IServiceConfigurationRepository
    {
        public ServiceConfigurationRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
