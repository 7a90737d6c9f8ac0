/*
 * Maps UnitOfMeasurementGroupDetail to UnitOfMeasurement_Group_Detail, where each row joins one
 * group to one unit with a Qty.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UnitOfMeasurementGroupDetailConfiguration : EntityTypeConfiguration<UnitOfMeasurementGroupDetail>
    {
        public UnitOfMeasurementGroupDetailConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("UnitOfMeasurementGroupDetailId");
            Property(x => x.UnitOfMeasurementGroupId);
            // The relationships behind UnitOfMeasurementGroupId and UnitOfMeasurementId are
            // configured from the group and unit sides, not in this class.
            Property(x => x.UnitOfMeasurementId);
            Property(x => x.Qty);
            ToTable("UnitOfMeasurement_Group_Detail");

            #endregion Table & Column Mappings
        }
    }
}
