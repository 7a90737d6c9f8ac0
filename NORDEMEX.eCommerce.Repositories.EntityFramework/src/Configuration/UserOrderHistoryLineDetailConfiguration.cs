/*
 * Maps UserOrderHistoryLineDetail to the User_Order_History_Line_Details table, with the Id key
 * stored in a column named OrderLineId. Line, sub-line, product and back-office document fields
 * map by convention or as varchar.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UserOrderHistoryLineDetailConfiguration : EntityTypeConfiguration<UserOrderHistoryLineDetail>
    {
        public UserOrderHistoryLineDetailConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("OrderLineId");

            Property(x => x.OrderId);

            Property(x => x.OrderLineNo);

            Property(x => x.OrderSubLineNo);

            Property(x => x.ProductDetailId);

            // FinishedProductFlag, and PromotionType and PromotionPriceFlag below, are fixed-width
            // non-Unicode char columns.
            Property(x => x.FinishedProductFlag).IsFixedLength().IsUnicode(false);

            // HasPrecision(28, 2) gives decimal(28,2): 28 digits in total with 2 after the point,
            // leaving up to 26 before it. QuantityUOM below uses the same precision.
            Property(x => x.Quantity).HasPrecision(28, 2);

            Property(x => x.Price).HasPrecision(28, 2);

            Property(x => x.BOProductCode).IsUnicode(false);

            Property(x => x.BODocIdentity).IsUnicode(false);

            Property(x => x.BODocNumber);

            Property(x => x.BODocLine);

            Property(x => x.BODocSubLine);

            Property(x => x.DateTimeStamp);

            Property(x => x.PromotionType).IsFixedLength().IsUnicode(false);

            Property(x => x.PromotionLineId);

            Property(x => x.ParentOrderLineId);

            Property(x => x.PromotionPriceFlag).IsFixedLength().IsUnicode(false);

            // PriceListPrice, DiscountAmnt and DiscountPerc have no precision setting. If they are
            // decimals, EF6 gives them its default decimal(18,2).
            Property(x => x.PriceListPrice);

            Property(x => x.DiscountAmnt);

            Property(x => x.DiscountPerc);

            Property(x => x.Notes);

            Property(x => x.Quantity).HasPrecision(28, 2);

            Property(x => x.QuantityUOM).HasPrecision(28, 2);

            Property(x => x.PriceListId);

            Property(x => x.WareHouseId);

            Property(x => x.UnitOfMeasurementId);

            ToTable("User_Order_History_Line_Details");
        }
    }
}
