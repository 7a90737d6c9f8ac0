/*
 * Repository for Brand entities; its single constructor forwards IODSDbContext to
 * GenericRepository, which supplies all access.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class BrandRepository : GenericRepository<Brand>,
		IBrandRepository
    {

		public BrandRepository(IODSDbContext context)
            : base(context)
        {

        }

    }


}
