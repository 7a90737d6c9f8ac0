/*
 * Repository for AbandonEmail entities; everything it offers is inherited from GenericRepository,
 * which receives the injected IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class AbandonEmailRepository : GenericRepository<AbandonEmail>,
		IAbandonEmailRepository
    {
		public AbandonEmailRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
