/*
 * Maps the GroupSortOrder entity onto the Group_SortOrder table, keyed by Id, which is stored in
 * the GroupSortId column.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class GroupSortOrderConfiguration : EntityTypeConfiguration<Domain.Entities.GroupSortOrder>
    {

        public GroupSortOrderConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("GroupSortId");
            // These four properties keep their default mappings. TypeofGoodsId and GroupId are
            // plain columns with no configured relationship.
            this.Property(x => x.TypeofGoodsId);
            this.Property(x => x.GroupId);
            this.Property(x => x.SortOrderNumber);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Group_SortOrder");

        }

    }
}
