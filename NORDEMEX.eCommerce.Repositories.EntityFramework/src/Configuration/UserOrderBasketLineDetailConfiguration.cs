/*
 * Maps UserOrderBasketLine, one line of a basket order, onto User_Order_Basket_Line_Details with
 * its Id key in column OrderLineId. Its OrderId property is the foreign key that ties the line to
 * its header, a link configured on the header's side.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using NORDEMEX.eCommerce.Domain.Entities;

    public class UserOrderBasketLineDetailConfiguration : EntityTypeConfiguration<UserOrderBasketLine>
    {
        public UserOrderBasketLineDetailConfiguration()
        {
            //Key
            HasKey(x => x.Id);

            //Properties
            Property(x => x.Id).HasColumnName("OrderLineId");
            Property(x => x.OrderId);
            Property(x => x.OrderLineNo);
            Property(x => x.OrderSubLineNo);
            
            Property(x => x.ProductDetailId);
            // FinishedProductFlag, PromotionType and PromotionPriceFlag are fixed-length
            // non-Unicode columns, so they are stored as char rather than nchar or nvarchar.
            Property(x => x.FinishedProductFlag).IsFixedLength().IsUnicode(false);
            // Quantity and Price are decimal(28,2), so fractional quantities keep two decimal
            // places.
            Property(x => x.Quantity).HasPrecision(28, 2);
            Property(x => x.Price).HasPrecision(28, 2);
            Property(x => x.DateTimeStamp);
            Property(x => x.PromotionType).IsFixedLength().IsUnicode(false);
            
            Property(x => x.PromotionLineId);
            // ParentOrderLineId is a plain scalar here, because this class configures no
            // relationship between lines.
            Property(x => x.ParentOrderLineId);
            Property(x => x.PromotionPriceFlag).IsFixedLength().IsUnicode(false);
            Property(x => x.PriceListPrice);
            Property(x => x.DiscountAmnt);
            Property(x => x.DiscountPerc);
            
            Property(x => x.IsAmendItem);
            Property(x => x.BODocNumber);
            Property(x => x.Notes);
            Property(x => x.Quantity).HasPrecision(28, 2);
            Property(x => x.QuantityUOM).HasPrecision(28, 2);

            Property(x => x.PriceListId);
            Property(x => x.WareHouseId);
            Property(x => x.UnitOfMeasurementId);

            //Table and Column Mappings
            ToTable("User_Order_Basket_Line_Details");
        }
    }
}
