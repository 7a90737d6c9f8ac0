/*
 * Maps payment methods onto the dbo.All_Payment_Methods table. The Id is stored in
 * PaymentMethodID, and each method can be linked to payment-profile lines and order-history
 * headers.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AllPaymentMethodConfiguration : EntityTypeConfiguration<AllPaymentMethod>
    {
        public AllPaymentMethodConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("PaymentMethodID");
            Property(x => x.PaymentGateway);
            Property(x => x.PaymentMethodBOCode);
            Property(x => x.PaymentMethodDescription);

            ToTable("dbo.All_Payment_Methods");

            // PaymentProfileBOLine's PaymentMethodID is optional, so a line may have no method.
            HasMany<PaymentProfileBOLine>(x => x.PaymentProfileBOLines)
                .WithOptional(x=>x.AllPaymentMethod)
                .HasForeignKey(x=>x.PaymentMethodID);

            // On order-history headers the foreign key is the property named PaymentMethod, not an
            // Id-suffixed name.
            HasMany<UserOrderHistoryHeaderDetail>(x => x.UserOrderHistoryHeaderDetails)
                .WithOptional(x => x.AllPaymentMethod)
                .HasForeignKey(x => x.PaymentMethod);
        }
    }
}
