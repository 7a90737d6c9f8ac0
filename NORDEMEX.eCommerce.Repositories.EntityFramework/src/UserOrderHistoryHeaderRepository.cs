/*
 * Works on UserOrderHistoryHeaderDetail entities, inheriting all data access from
 * GenericRepository over the given IODSDbContext, exposed as IUserOrderHistoryHeaderRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserOrderHistoryHeaderRepository : GenericRepository<UserOrderHistoryHeaderDetail>, IUserOrderHistoryHeaderRepository
    {
        public UserOrderHistoryHeaderRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
