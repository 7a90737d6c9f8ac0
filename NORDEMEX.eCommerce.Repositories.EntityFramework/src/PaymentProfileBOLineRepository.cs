/*
 * Repository for PaymentProfileBOLine entities with no members of its own; the constructor passes
 * the IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PaymentProfileBOLineRepository : GenericRepository<PaymentProfileBOLine>, IPaymentProfileBOLineRepository
    {
        public PaymentProfileBOLineRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
