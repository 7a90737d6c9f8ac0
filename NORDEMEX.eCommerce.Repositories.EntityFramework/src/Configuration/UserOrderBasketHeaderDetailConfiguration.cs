/*
 * Maps the UserOrderBasketHeader entity, the header record of a basket order, onto
 * User_Order_Basket_Header_Details, with its Id key in column OrderId. It sets string encodings
 * and decimal precision for the money columns. It also declares two one-to-many relationships in
 * which basket lines and abandon-email history rows each point back to their header through their
 * own OrderId property.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using NORDEMEX.eCommerce.Domain.Entities;

    public class UserOrderBasketHeaderDetailConfiguration : EntityTypeConfiguration<UserOrderBasketHeader>
    {
        public UserOrderBasketHeaderDetailConfiguration()
        {
            //Key
            HasKey(x => x.Id);

            //Properties
            Property(x => x.Id).HasColumnName("OrderId");
            Property(x => x.UserId).HasColumnName("UserId");
            Property(x => x.EnteredBy).HasColumnName("EnteredBy");
            Property(x => x.OrderDate);
            Property(x => x.BillAddressId);
            Property(x => x.DeliveryAddressId);
            // Free-text delivery and reference fields are non-Unicode strings, mapped as varchar
            // rather than nvarchar.
            Property(x => x.DeliveryInstructions).IsUnicode(false);
            Property(x => x.DeliveryContactName).IsUnicode(false);
            Property(x => x.OrderStatus).IsUnicode(false);
            Property(x => x.DeliveryName).IsUnicode(false);
            Property(x => x.DeliveryTelephoneNumber).IsUnicode(false);
            Property(x => x.OrderReference).IsUnicode(false);
            // ShippingCharge, GoodsValue, VatValue, TotalValue and the three Payment values share
            // decimal(28,2); the other amount fields below, such as DeliveryCharge, the discounts
            // and the Charge amounts, are left to the conventions.
            Property(x => x.ShippingCharge).HasPrecision(28, 2);
            Property(x => x.ShippingMethod);
            Property(x => x.PaymentMethod);
            Property(x => x.DeliveryDate);
            Property(x => x.GoodsValue).HasPrecision(28, 2);
            Property(x => x.VatValue).HasPrecision(28, 2);
            Property(x => x.TotalValue).HasPrecision(28, 2);
            Property(x => x.DateTimeStamp);
            Property(x => x.CanEdit);

            Property(x => x.DeliveryChargeId);
            Property(x => x.TotalWeight);
            Property(x => x.TotalVolume);

            Property(x => x.DeliveryCharge);
            Property(x => x.FreeShipping);
            Property(x => x.VoucherId);

            Property(x => x.DiscountAmnt);
            Property(x => x.DiscountPerc);
            Property(x => x.DiscountText);
            Property(x => x.DiscountVatRate);

            Property(x => x.BODocNumber);
            Property(x => x.OrderType);
            Property(x => x.SeriesId);
            Property(x => x.BODocumentId).IsUnicode(false);
            Property(x => x.ChargeGoodsAmount);
            Property(x => x.ChargeVatAmount);
            Property(x => x.ChargeTaxCode);

            Property(x => x.PaymentGoods).HasPrecision(28, 2);
            Property(x => x.PaymentVat).HasPrecision(28, 2);
            Property(x => x.PaymentValue).HasPrecision(28, 2);

            //Table and Column Mappings
            ToTable("User_Order_Basket_Header_Details");

            //Relationships
            HasMany(
                x => x.UserOrderBasketLines).WithRequired(
                x => x.UserOrderBasketHeader).HasForeignKey(x => x.OrderId).WillCascadeOnDelete(
                false);

            // Unlike the basket lines above, where WillCascadeOnDelete(false) means deleting a
            // header does not delete its lines, this required relationship leaves cascade
            // behaviour to the conventions.
            HasMany(x => x.AbandonEmailHistorys).WithRequired(x => x.UserOrderBasketHeader).HasForeignKey(x => x.OrderId);
        }
    }
}
