/*
 * Maps PaymentProfileBOLine onto PaymentProfileBOLines.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PaymentProfileBOLineConfiguration : EntityTypeConfiguration<PaymentProfileBOLine>
    {
        public PaymentProfileBOLineConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("PaymentProfileBOLineId");
            // These two keys are the foreign keys that the profile and payment-method
            // configurations use to join each line to its parents.
            Property(x => x.PaymentProfileBOID);
            Property(x => x.PaymentMethodID);
            Property(x => x.DefaultPaymentMethod);

            ToTable("PaymentProfileBOLines");
        }
    }
}
