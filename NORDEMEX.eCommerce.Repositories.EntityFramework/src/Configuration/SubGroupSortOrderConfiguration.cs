/*
 * Maps SubGroupSortOrder to the SubGroup_SortOrder table, storing a SortOrderNumber for a GroupId
 * and SubGroupId pair.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SubGroupSortOrderConfiguration : EntityTypeConfiguration<SubGroupSortOrder>
    {
        public SubGroupSortOrderConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            // Id is the primary key, stored in SubGroupSortId. GroupId and SubGroupId are plain
            // columns with no relationship configured here.
            Property(x => x.Id).HasColumnName("SubGroupSortId");
            Property(x => x.GroupId);
            Property(x => x.SubGroupId);
            Property(x => x.SortOrderNumber);
            Property(x => x.DateTimeStamp);
            ToTable("[dbo].SubGroup_SortOrder");

            #endregion Table & Column Mappings
        }
    }
}
