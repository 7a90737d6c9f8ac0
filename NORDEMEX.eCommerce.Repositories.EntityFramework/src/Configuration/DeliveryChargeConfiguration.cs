/*
 * Maps DeliveryCharges to the DeliveryCharge table in the dbo schema and lets basket headers and
 * order history details optionally point to one charge.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DeliveryChargeConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<DeliveryCharges>
    {
        public DeliveryChargeConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("DeliveryChargeId");
            Property(x => x.CarrierId);
            Property(x => x.ServiceId);
            Property(x => x.CountryId);
            Property(x => x.FromValue);
            Property(x => x.FromVolume);
            Property(x => x.FromWeight);
            Property(x => x.VolumeUnit);
            Property(x => x.WeightUnit);
            Property(x => x.BillToDeliveryCharge);
            Property(x => x.ShipToDeliveryCharge);
            Property(x => x.AlternativeDeliveryCharge);
            Property(x => x.CollectionAddressDeliveryCharge);
            
            // EF 6 reads the part before the dot as the schema, so this targets table
            // DeliveryCharge in schema dbo.
            ToTable("dbo.DeliveryCharge");

            // WithOptional needs a nullable DeliveryChargeId, and a basket or history row holding
            // null simply has no delivery charge.
            this.HasMany(x => x.UserOrderBasketHeader).WithOptional(x=>x.DeliveryCharges).HasForeignKey(x=>x.DeliveryChargeId);
            this.HasMany(x => x.UserOrderHistoryHeaderDetail).WithOptional(x => x.DeliveryCharges).HasForeignKey(x => x.DeliveryChargeId);
        }
    }
}
