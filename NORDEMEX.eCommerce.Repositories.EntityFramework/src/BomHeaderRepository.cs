/*
 * Repository for BomHeader entities; only a constructor forwarding IODSDbContext to
 * GenericRepository is declared.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class BomHeaderRepository : GenericRepository<BomHeader>,
		IBomHeaderRepository
    {
		public BomHeaderRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
