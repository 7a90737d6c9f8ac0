/*
 * Maps PromotionResult to the Promotion_Result table as a flat record with no configured
 * relationships. Its id-named columns, such as ProductBOId, PromotionHeaderId and VoucherId, are
 * plain scalar columns, not foreign keys EF tracks.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionResultConfiguration : EntityTypeConfiguration<PromotionResult>
    {
        public PromotionResultConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("PromotionResultId");

            Property(x => x.SessionId).IsUnicode(false);
            // Fixed-length, non-Unicode columns map to char, so stored values are padded with
            // trailing spaces to the column width.
            Property(x => x.CallType).IsFixedLength().IsUnicode(false);
            Property(x => x.PromotionOfferType).IsFixedLength().IsUnicode(false);
            Property(x => x.ProductBOId);
            // HasPrecision(28, 2) maps to decimal(28,2): 28 digits in all with 2 after the point,
            // which allows at most 26 digits before it.
            Property(x => x.PromotionOfferQuantity).HasPrecision(28, 2);
            Property(x => x.PromotionOfferPrice).HasPrecision(28, 2);
            Property(x => x.PromotionOfferPriceUnit).IsFixedLength().IsUnicode(false);
            Property(x => x.PromotionId);
            Property(x => x.PromotionHeaderId);
            Property(x => x.PromotionLineId);
            Property(x => x.PromotionList1Id);
            Property(x => x.PromotionList1Selection);
            Property(x => x.PromotionList2Id);
            Property(x => x.PromotionList2Selection);
            Property(x => x.PromotionList3Id);
            Property(x => x.PromotionList3Selection);
            Property(x => x.DateTimeStamp);
            Property(x => x.FreeShipping);
            Property(x => x.VoucherId);
            Property(x => x.VoucherApplied);
            // These discount and price columns have no precision set, so if they are decimals they
            // take EF's default of decimal(18,2) rather than the 28,2 used above.
            Property(x => x.DiscountAmnt);
            Property(x => x.DiscountPerc);
            Property(x => x.GrossPrice);
            Property(x => x.OrderDiscountAmnt);
            Property(x => x.OrderDiscountPerc);
            Property(x => x.UnitOfMeasurementId);
            
            // Table & Column Mappings
            ToTable("Promotion_Result");
        }
    }
}
