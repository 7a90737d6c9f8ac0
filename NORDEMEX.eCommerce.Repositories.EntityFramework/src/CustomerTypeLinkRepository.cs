/*
 * Ties the generic repository base to CustomerTypeLink entities over the given IODSDbContext,
 * exposed as ICustomerTypeLinkRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class CustomerTypeLinkRepository : GenericRepository<CustomerTypeLink>, ICustomerTypeLinkRepository
    {
        public CustomerTypeLinkRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
