/*
 * Ties the generic repository base to PromotionVoucher entities over the given IODSDbContext,
 * exposed as IPromotionVoucherRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PromotionVoucherRepository : GenericRepository<PromotionVoucher>, IPromotionVoucherRepository
    {
        public PromotionVoucherRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
