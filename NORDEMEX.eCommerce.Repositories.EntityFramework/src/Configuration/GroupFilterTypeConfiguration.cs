/*
 * Maps GroupFilterType to the Group_Filter_Types table, with the Id key stored in a column named
 * GroupFilterTypeId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class GroupFilterTypeConfiguration : EntityTypeConfiguration<GroupFilterType>
    {
        public GroupFilterTypeConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id)
                .HasColumnName("GroupFilterTypeId");

            Property(x => x.FilterTypeId);
            Property(x => x.GroupId);
            Property(x => x.DateTimeStamp);
            // IsFixedLength together with IsUnicode(false) makes each of these three columns a
            // fixed-width char column instead of varchar.
            Property(x => x.IncludeInProductDetail).IsFixedLength().IsUnicode(false);
            Property(x => x.Visibility).IsFixedLength().IsUnicode(false);
            Property(x => x.ShowAsTechnicalInfo).IsFixedLength().IsUnicode(false);

            ToTable("Group_Filter_Types");
        }
    }
}
