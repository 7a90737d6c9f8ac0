/*
 * Maps the DeliverySurcharge entity with Entity Framework's fluent configuration, keying it on Id,
 * stored as DeliverySurchargeId, and storing it in the DeliverySurcharge table.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DeliverySurchargeConfiguration : EntityTypeConfiguration<DeliverySurcharge>
    {
        public DeliverySurchargeConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("DeliverySurchargeId");
            this.Property(x => x.ServiceId);
            this.Property(x => x.PostCodeGroupId);
            // The four Apply flags, like ServiceId and PostCodeGroupId, get no extra settings, so
            // their columns take the property names and Entity Framework's default types.
            this.Property(x => x.ApplyBillToSurcharge);
            this.Property(x => x.ApplyShipToSurcharge);
            this.Property(x => x.ApplyCollectionAddressSurcharge);
            this.Property(x => x.ApplyAlternativeSurcharge);
            ToTable("DeliverySurcharge");
        }
    }
}
