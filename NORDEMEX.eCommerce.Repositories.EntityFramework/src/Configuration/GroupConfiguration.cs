/*
 * Maps the Group entity to the All_Groups table, keyed on Id in the GroupId column, with
 * non-Unicode text columns. It links a group to its filter types, to group associations in both
 * directions, to language descriptions and to URL lookups. None of the required links cascade on
 * delete.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class GroupConfiguration : EntityTypeConfiguration<Group>
    {
        public GroupConfiguration()
        {
            HasKey(x => x.Id);

            // Properties
            Property(x => x.Id).HasColumnName("GroupId");
            Property(x => x.GroupName).IsUnicode(false);
            Property(x => x.GroupDescription).IsUnicode(false);
            Property(x => x.GroupDescriptionFooter).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            Property(x => x.GroupBuyingScheme).IsUnicode(false);
            Property(x => x.GroupMediaId);
            Property(x => x.GroupDefaultFolderMediaId);
            Property(x => x.GoogleTaxonomyGroupId);

            // Table & Column Mappings
            ToTable("All_Groups");
         
            // Relationships
            HasMany(x => x.GroupFilterTypes)
                .WithRequired(x => x.Group)
                .HasForeignKey(x => x.GroupId)
                .WillCascadeOnDelete(false);

            // An association joins two groups, so it carries two required keys. A group finds the
            // associations it starts in FromGroupAssociations and the ones it ends in
            // ToGroupAssociations.
            HasMany(x => x.FromGroupAssociations)
                .WithRequired(x => x.FromGroup)
                .HasForeignKey(x => x.FromGroupId)
                .WillCascadeOnDelete(false);

            HasMany(x => x.ToGroupAssociations)
                .WithRequired(x => x.ToGroup)
                .HasForeignKey(x => x.ToGroupId)
                .WillCascadeOnDelete(false);

            // Language descriptions reach their group through a nullable EntityId rather than
            // through a GroupId column.
            HasMany(x => x.LanguageDescriptions)
                .WithOptional(x => x.Group)
                .HasForeignKey(x => x.EntityId);

            HasMany(x => x.UrlLookups)
                .WithOptional(x => x.Group)
                .HasForeignKey(x => x.GroupId);
        }
    }
}
