/*
 * User repository: all data access is inherited from GenericRepository<User> over the given
 * IODSDbContext, exposed through IUserRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserRepository : GenericRepository<User>, IUserRepository
    {
        public UserRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
