/*
 * Repository for CustomerPartNumber entities; it only passes its IODSDbContext to
 * GenericRepository and inherits everything else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CustomerPartNumberRepository : GenericRepository<CustomerPartNumber>,
		ICustomerPartNumberRepository
    {
		public CustomerPartNumberRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
