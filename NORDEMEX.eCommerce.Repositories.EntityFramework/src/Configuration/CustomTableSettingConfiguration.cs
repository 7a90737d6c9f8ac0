/*
 * Maps CustomTableSettings to the CustomTable_Settings table, where each TableName row carries
 * five generic columns, Config1 to Config5.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CustomTableSettingConfiguration : EntityTypeConfiguration<CustomTableSettings>

    {
        public CustomTableSettingConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            // Id is the primary key, stored as CustomTableSettingId. Config1 to Config5 and
            // DateTimeStamp map to columns of the same names by convention.
            Property(x => x.Id).HasColumnName("CustomTableSettingId");
            Property(x => x.TableName);
            Property(x => x.Config1);
            Property(x => x.Config2);
            Property(x => x.Config3);
            Property(x => x.Config4);
            Property(x => x.Config5);
            Property(x => x.DateTimeStamp);
            ToTable("CustomTable_Settings");

            #endregion Table & Column Mappings
        }
    }
}
