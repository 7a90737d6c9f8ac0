/*
 * Maps the AllAreas entity onto the Areas table in the dbo schema. Each area can be referenced by
 * many user addresses.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AllAreasConfiguration : EntityTypeConfiguration<AllAreas>
    {
        public AllAreasConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("AreaId");
            Property(x => x.Code);
            Property(x => x.Description);
            Property(x => x.DateTimeStamp);
            // There is one delivery flag per weekday, Sunday through Saturday.
            Property(x => x.DeliverSunFlag);
            Property(x => x.DeliverMonFlag);
            Property(x => x.DeliverTueFlag);
            Property(x => x.DeliverWedFlag);
            Property(x => x.DeliverThurFlag);
            Property(x => x.DeliverFriFlag);
            Property(x => x.DeliverSatFlag);

            ToTable("dbo.Areas");

            // AreaCodeId on UserAddress is optional, so an address may have no area.
            HasMany<UserAddress>(x => x.UserAddresses)
                .WithOptional(x => x.Area)
                .HasForeignKey(x => x.AreaCodeId);
        }
    }
}
