/*
 * Maps SubGroup onto the All_SubGroups table with its key in column SubGroupId, and wires up two
 * one-to-many links from a subgroup to its language descriptions and its URL lookups.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using NORDEMEX.eCommerce.Domain.Entities;

    public class SubGroupConfiguration : EntityTypeConfiguration<SubGroup>
    {
        public SubGroupConfiguration()
        {
            //Key
            HasKey(x => x.Id);

            //Properties
            Property(x => x.Id).HasColumnName("SubGroupId");
            Property(x => x.SubGroupName).IsUnicode(false);
            Property(x => x.SubGroupDescription).IsUnicode(false);
            Property(x => x.DateTimeStamp);

            Property(x => x.SubGroupMediaId);
            Property(x => x.SubGroupDefaultFolderMediaId);
            Property(x => x.GoogleTaxonomySubGroupId);

            //Table and Column Mappings
            ToTable("All_SubGroups");

            // WithOptional lets a description exist without a subgroup; the foreign key is the
            // description's EntityId, which may be null when no subgroup owns it.
            HasMany(x => x.LanguageDescriptions).WithOptional(x => x.SubGroup).HasForeignKey(x => x.EntityId);
            HasMany(x => x.UrlLookups).WithOptional(x => x.SubGroup).HasForeignKey(x => x.SubGroupId);
        }
    }
}
