/*
 * Maps the FilterItem entity to the All_Filter_Items table, keyed on Id stored in the FilterItemId
 * column, with a non-Unicode description and range bounds kept to two decimal places.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FilterItemConfiguration : EntityTypeConfiguration<FilterItem>
    {
        public FilterItemConfiguration()
        {
            HasKey(x => x.Id);

            // Properties
            Property(x => x.Id).HasColumnName("FilterItemId");            
            // Mapped here as a plain column; FilterTypeConfiguration makes it the required foreign
            // key to FilterType.
            Property(x => x.FilterTypeId);
            Property(x => x.FilterItemDesc).IsUnicode(false);
            Property(x => x.FilterItemSortOrder);
            Property(x => x.FilterFromRange).HasPrecision(28,2);
            Property(x => x.FilterToRange).HasPrecision(28,2);
            Property(x => x.DateTimeStamp);

            // Table & Column Mappings
            ToTable("All_Filter_Items");
        }
    }
}
