/*
 * Repository for ResellerAddress entities with no members of its own; the constructor hands its
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ResellerAddressRepository : GenericRepository<ResellerAddress>, IResellerAddressRepository
    {
        public ResellerAddressRepository(IODSDbContext context) : base(context)
        {

        }
    }

}
