/*
 * UserOrderBasketLine repository: all data access is inherited from
 * GenericRepository<UserOrderBasketLine> over the given IODSDbContext, exposed through
 * IUserOrderBasketLineRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserOrderBasketLineRepository : GenericRepository<UserOrderBasketLine>, IUserOrderBasketLineRepository
    {
        public UserOrderBasketLineRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
