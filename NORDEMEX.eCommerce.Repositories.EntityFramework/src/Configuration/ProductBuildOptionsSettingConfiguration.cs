/*
 * Maps ProductBuildOptionsSetting to Product_Build_Options_Settings, keyed by OptionSettingId.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductBuildOptionsSettingConfiguration : EntityTypeConfiguration<ProductBuildOptionsSetting>
    {
        public ProductBuildOptionsSettingConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            Property(x => x.Id).HasColumnName("OptionSettingId");
            // Both ids are foreign keys to ProductBuildOption. Their relationships are declared in
            // ProductBuildOptionConfiguration, not here.
            Property(x => x.OptionId);
            Property(x => x.AssociatedOptionId);
            Property(x => x.DateTimeStamp);
            ToTable("Product_Build_Options_Settings");
        }
    }
}
