/*
 * Maps UnitOfMeasurementGroup to UnitOfMeasurement_Group and makes each group the required parent
 * of its group detail rows and of product details, both linked by UnitOfMeasurementGroupId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UnitOfMeasurementGroupConfiguration : EntityTypeConfiguration<UnitOfMeasurementGroup>
    {
        public UnitOfMeasurementGroupConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("UnitOfMeasurementGroupId");
            Property(x => x.Name).IsUnicode(false);
            Property(x => x.Description).IsUnicode(false);
            ToTable("UnitOfMeasurement_Group");

            #endregion Table & Column Mappings
            // A product detail therefore carries two required keys: UnitOfMeasurementGroupId, set
            // here, and UnitOfMeasurementId, set in the unit mapping.
            HasMany(x => x.UnitOfMeasurementGroupDetail).WithRequired(x => x.UnitOfMeasurementGroup).HasForeignKey(x => x.UnitOfMeasurementGroupId);
            HasMany(x => x.ProductDetails).WithRequired(x => x.UnitOfMeasurementGroup).HasForeignKey(x => x.UnitOfMeasurementGroupId);
        }
    }
}
