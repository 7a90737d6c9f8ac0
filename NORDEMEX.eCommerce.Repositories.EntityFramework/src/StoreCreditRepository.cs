/*
 * Repository for StoreCredit entities that adds no members and hands the IODSDbContext it receives
 * to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class StoreCreditRepository : GenericRepository<StoreCredit>, IStoreCreditRepository
    {
        public StoreCreditRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
