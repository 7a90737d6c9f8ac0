/*
 * Repository for Colour entities; every operation is inherited from GenericRepository, given the
 * IODSDbContext here.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ColourRepository : GenericRepository<Colour>,
		IColourRepository
    {
		public ColourRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
