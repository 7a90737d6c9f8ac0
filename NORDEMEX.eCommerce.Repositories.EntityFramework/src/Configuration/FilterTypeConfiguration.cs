/*
 * Maps the FilterType entity to the All_Filter_Types table, keyed on Id in the FilterTypeId
 * column, and makes it the required parent of filter items and group filter types.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FilterTypeConfiguration : EntityTypeConfiguration<FilterType>
    {
        public FilterTypeConfiguration()
        {
            HasKey(x => x.Id);

            // Properties
            Property(x => x.Id).HasColumnName("FilterTypeId");
            Property(x => x.FilterTypeDesc).IsUnicode(false);
            Property(x => x.FilterSearchMethod);
            Property(x => x.FilterTypeSortOrder);
            Property(x => x.DateTimeStamp);

            // Table & Column Mappings
            ToTable("All_Filter_Types");
         
            // Relationships
            HasMany(x => x.FilterItems)
                .WithRequired(x => x.FilterType)
                .HasForeignKey(x => x.FilterTypeId)
                .WillCascadeOnDelete(false);

            // Each group filter type must name a filter type, and with cascading delete off,
            // deleting a filter type does not remove its filter items or group filter types.
            HasMany(x => x.GroupFilterTypes)
                .WithRequired(x => x.FilterType)
                .HasForeignKey(x => x.FilterTypeId)
                .WillCascadeOnDelete(false);
        }
    }
}
