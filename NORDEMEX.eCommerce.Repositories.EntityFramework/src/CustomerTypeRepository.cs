/*
 * Ties the generic repository base to CustomerType entities over the given IODSDbContext, exposed
 * as ICustomerTypeRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class CustomerTypeRepository : GenericRepository<CustomerType>, ICustomerTypeRepository
    {
        public CustomerTypeRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
