/*
 * Maps CustomColumnSetting to the CustomColumn_Settings table. Each row names a column by
 * TableName and ColumnName, with its description, default and generated values, sort order, and
 * required and visible flags.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CustomColumnSettingConfiguration : EntityTypeConfiguration<CustomColumnSetting>
    {
        public CustomColumnSettingConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            // Only Id gets an explicit column name, CustomColumnSettingId. Every other Property
            // call keeps the property name as the column name.
            Property(x => x.Id).HasColumnName("CustomColumnSettingId");
            Property(x => x.TableName);
            Property(x => x.ColumnName);
            Property(x => x.Description);
            Property(x => x.GeneratedValue);
            Property(x => x.DefaultValue);
            Property(x => x.SortOrder);
            Property(x => x.Required);
            Property(x => x.Visible);
            Property(x => x.DateTimeStamp);
            ToTable("CustomColumn_Settings");

            #endregion Table & Column Mappings
        }
    }
}
