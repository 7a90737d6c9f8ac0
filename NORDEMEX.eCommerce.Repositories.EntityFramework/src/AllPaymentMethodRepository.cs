/*
 * Repository for AllPaymentMethod entities; its only code forwards the IODSDbContext to
 * GenericRepository, which supplies every operation.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class AllPaymentMethodRepository : GenericRepository<AllPaymentMethod>,
       IAllPaymentMethodRepository
    {
        public AllPaymentMethodRepository(IODSDbContext context)
             : base(context)
        {

        }
    }
}
