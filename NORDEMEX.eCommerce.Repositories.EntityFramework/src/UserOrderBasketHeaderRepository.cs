/*
 * UserOrderBasketHeader repository: all data access is inherited from
 * GenericRepository<UserOrderBasketHeader> over the given IODSDbContext, exposed through
 * IUserOrderBasketHeaderRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserOrderBasketHeaderRepository : GenericRepository<UserOrderBasketHeader>, IUserOrderBasketHeaderRepository
    {
        public UserOrderBasketHeaderRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
