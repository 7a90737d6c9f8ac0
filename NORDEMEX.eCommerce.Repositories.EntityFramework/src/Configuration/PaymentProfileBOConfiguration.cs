/*
 * Maps PaymentProfileBO onto the PaymentProfileBO table. A profile is the parent of its payment
 * lines and of the users assigned to it.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PaymentProfileBOConfiguration : EntityTypeConfiguration<PaymentProfileBO>
    {
        public PaymentProfileBOConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("PaymentProfileBOID");
            Property(x => x.PaymentProfileBOCode);

            ToTable("PaymentProfileBO");

            // Both links are optional and share the foreign key name PaymentProfileBOID on the
            // dependent side.
            HasMany<PaymentProfileBOLine>(x => x.PaymentProfileBOLines)
                .WithOptional(x => x.PaymentProfileBO)
                .HasForeignKey(x => x.PaymentProfileBOID);

            HasMany<User>(x => x.Users)
                .WithOptional(x => x.PaymentProfileBO)
                .HasForeignKey(x => x.PaymentProfileBOID);
        }
    }
}
