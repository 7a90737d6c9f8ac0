/*
 * Repository for PaymentProfileBO entities that adds nothing beyond passing its IODSDbContext to
 * the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PaymentProfileBORepository : GenericRepository<PaymentProfileBO>, IPaymentProfileBORepository
    {
        public PaymentProfileBORepository(IODSDbContext context) : base(context)
        {

        }
    }
}
