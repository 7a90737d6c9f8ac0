/*
 * Repository for CustomerCard entities; it adds no members, so all behaviour comes from
 * GenericRepository over IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CustomerCardRepository : GenericRepository<CustomerCard>,
		ICustomerCardRepository
    {
		public CustomerCardRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
