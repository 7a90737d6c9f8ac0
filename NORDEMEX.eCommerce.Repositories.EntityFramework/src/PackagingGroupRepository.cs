/*
 * Repository for PackagingGroup entities that adds no members and hands the IODSDbContext it
 * receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PackagingGroupRepository : GenericRepository<PackagingGroup>, IPackagingGroupRepository
    {
        public PackagingGroupRepository(IODSDbContext context) : base(context)
        {

        }

    }
}
