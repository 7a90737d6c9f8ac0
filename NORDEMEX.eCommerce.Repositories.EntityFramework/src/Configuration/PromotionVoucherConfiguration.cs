/*
 * Maps PromotionVoucher to the Promotion_Vouchers table with its key in VoucherId and lets basket
 * headers and order history headers point at a voucher.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionVoucherConfiguration : EntityTypeConfiguration<PromotionVoucher>
    {
        public PromotionVoucherConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("VoucherId");
            this.Property(x => x.Voucher_Code);
            this.Property(x => x.PromotionHeaderId);
            this.Property(x => x.MaxUses_Voucher);
            this.Property(x => x.MaxUses_Customer);
            this.Property(x => x.UserId);
            this.Property(x => x.DateTimeStamp);
            this.ToTable("Promotion_Vouchers");
            // Both links are optional, so basket and order history rows keep a nullable VoucherId
            // and can exist with no voucher applied.
            this.HasMany(x => x.UserOrderBasketHeaders).WithOptional(x => x.PromotionVoucher).HasForeignKey(x => x.VoucherId);
            this.HasMany(x => x.UserOrderHistoryHeaderDetails).WithOptional(x => x.PromotionVoucher).HasForeignKey(x => x.VoucherId);
        }
    }
}
