/*
 * Repository for RedirectUrl entities; it adds no members, inheriting everything from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class RedirectUrlRepository : GenericRepository<RedirectUrl>,
		IRedirectUrlRepository
    {
		public RedirectUrlRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
