/*
 * Maps the BrandGroupSortOrder entity with Entity Framework's fluent configuration, keying it on
 * Id and storing it in the BrandGroup_SortOrder table.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class BrandGroupSortOrderConfiguration : EntityTypeConfiguration<BrandGroupSortOrder>
    {
        public BrandGroupSortOrderConfiguration()
        {
            HasKey(x => x.Id);
            // Only the key gets a custom column name; the other mapped properties keep their own
            // names as columns.
            Property(x => x.Id).HasColumnName("BrandGroupSortId");
            Property(x => x.BrandId);
            Property(x => x.GroupId);
            Property(x => x.SortOrderNumber);
            Property(x => x.DateTimeStamp);
            ToTable("BrandGroup_SortOrder");            
        }
    }
}
