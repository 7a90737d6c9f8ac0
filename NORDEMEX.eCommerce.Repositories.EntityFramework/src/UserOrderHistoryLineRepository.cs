/*
 * Works on UserOrderHistoryLineDetail entities, inheriting all data access from GenericRepository
 * over the given IODSDbContext, exposed as IUserOrderHistoryLineRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserOrderHistoryLineRepository : GenericRepository<UserOrderHistoryLineDetail>, IUserOrderHistoryLineRepository
    {
        public UserOrderHistoryLineRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
