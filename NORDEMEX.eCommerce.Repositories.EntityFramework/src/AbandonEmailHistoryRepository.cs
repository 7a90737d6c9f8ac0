/*
 * Repository for AbandonEmailHistory entities; it declares no members of its own and passes the
 * IODSDbContext straight to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class AbandonEmailHistoryRepository : GenericRepository<AbandonEmailHistory>,
		IAbandonEmailHistoryRepository
    {
		public AbandonEmailHistoryRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
