/*
 * Repository for CustomerMedia entities; it adds no members, so all behaviour comes from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CustomerMediaRepository : GenericRepository<CustomerMedia>,
		ICustomerMediaRepository
    {
		public CustomerMediaRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
