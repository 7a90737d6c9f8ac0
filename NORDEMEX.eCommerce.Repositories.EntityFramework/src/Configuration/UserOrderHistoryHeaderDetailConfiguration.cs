/*
 * Maps the order history header entity onto User_Order_History_Header_Details for Entity Framework
 * 6 Code First. It names the key and user columns and sets varchar and decimal(28,2) storage for
 * text and money fields. It also makes the header the principal of its order lines, data-exchange
 * records and store credits. Properties listed without modifiers keep the default mapping for
 * their CLR type.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UserOrderHistoryHeaderDetailConfiguration : EntityTypeConfiguration<UserOrderHistoryHeaderDetail>
    {
        public UserOrderHistoryHeaderDetailConfiguration()
        {
            HasKey(x => x.Id);
            // The Id key lives in the OrderId column, which is also the foreign key name that the
            // child entities below use.
            Property(x => x.Id).HasColumnName("OrderId");
            Property(x => x.UserId).HasColumnName("UserId");
            // EnteredBy is the dependent end of the optional relationship declared in
            // UserConfiguration, so it can be null.
            Property(x => x.EnteredBy).HasColumnName("EnteredBy");
            Property(x => x.OrderDate);
            Property(x => x.BillAddressId);
            Property(x => x.DeliveryAddressId);
            // Non-Unicode strings are stored as varchar, so characters outside the database code
            // page are not preserved.
            Property(x => x.DeliveryInstructions).IsUnicode(false);
            Property(x => x.OrderStatus).IsUnicode(false);
            Property(x => x.DeliveryContactName).IsUnicode(false);
            Property(x => x.DeliveryName).IsUnicode(false);
            Property(x => x.DeliveryTelephoneNumber).IsUnicode(false);
            Property(x => x.OrderReference).IsUnicode(false);
            // Money amounts given HasPrecision(28, 2) are stored as decimal(28,2) with two decimal
            // places.
            Property(x => x.ShippingCharge).HasPrecision(28, 2);
            Property(x => x.ShippingMethod);
            Property(x => x.PaymentMethod);
            Property(x => x.DeliveryDate);
            Property(x => x.GoodsValue).HasPrecision(28, 2);
            Property(x => x.VatValue).HasPrecision(28, 2);
            Property(x => x.TotalValue).HasPrecision(28, 2);
            Property(x => x.TransferFlag).IsUnicode(false);
            Property(x => x.BODocumentId).IsUnicode(false);
            Property(x => x.BODocNumber);
            Property(x => x.BOCustomerLedger).IsUnicode(false);
            Property(x => x.BOCustomerAccountCode).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            Property(x => x.CanEdit);
            Property(x => x.OrderType);
            Property(x => x.SeriesId);
            Property(x => x.DeliveryChargeId);
            Property(x => x.TotalWeight);
            Property(x => x.TotalVolume);
            Property(x => x.DeliveryCharge);
            Property(x => x.FreeShipping);
            Property(x => x.VoucherId);
            Property(x => x.DiscountAmnt);
            Property(x => x.DiscountPerc);
            Property(x => x.PaymentResponse);
            Property(x => x.RefundResponse);
            Property(x => x.DiscountText);
            Property(x => x.DiscountVatRate);
            Property(x => x.ChargeGoodsAmount);
            Property(x => x.ChargeVatAmount);
            Property(x => x.ChargeTaxCode);
            Property(x => x.PaymentGoods).HasPrecision(28, 2);
            Property(x => x.PaymentVat).HasPrecision(28, 2);
            Property(x => x.PaymentValue).HasPrecision(28, 2);

            ToTable("User_Order_History_Header_Details");

            // Each history line must belong to a header. With cascade off, a header cannot be
            // deleted while lines still reference it.
            HasMany(x => x.UserOrderHistoryLines).WithRequired(x => x.UserOrderHistoryHeaderDetail).HasForeignKey(x => x.OrderId).WillCascadeOnDelete(false); ;
            // Data exchanges and store credits may exist without an order because their OrderId is
            // nullable. StoreCredits sets no cascade option and follows the model's conventions.
            HasMany(x => x.DataExchanges).WithOptional(x => x.UserOrderHistoryHeaderDetail).HasForeignKey(x => x.OrderId).WillCascadeOnDelete(false); 
            HasMany(x => x.StoreCredits).WithOptional(x => x.Order).HasForeignKey(x => x.OrderId);
        }
    }
}
