/*
 * Ties the generic repository base to Account entities over the given IODSDbContext, exposed as
 * IAccountRepository, with no members of its own.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class AccountRepository : GenericRepository<Account>, IAccountRepository
    {
        public AccountRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
