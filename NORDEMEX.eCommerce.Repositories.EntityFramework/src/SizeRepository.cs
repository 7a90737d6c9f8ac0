/*
 * Size repository: all data access is inherited from GenericRepository<Size> over the given
 * IODSDbContext, exposed through ISizeRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SizeRepository : GenericRepository<Size>, ISizeRepository
    {
        public SizeRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
