/*
 * Maps TagMaster to the TagMaster table, keyed by Id in a TagId column, with TagTitle stored as
 * non-Unicode text.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class TagMasterConfiguration : EntityTypeConfiguration<TagMaster>
    {
        public TagMasterConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            //Table & Column Mappings
            Property(x => x.Id).HasColumnName("TagId");
            Property(x => x.TagTitle).IsUnicode(false);
            ToTable("TagMaster");
            // The relationship is optional, so a TagDetail row can exist without a TagMaster.
            this.HasMany(x => x.TagDetail).WithOptional(x => x.TagMaster).HasForeignKey(x => x.TagId);
            // Every UrlLookup row needs a TagMaster, with UrlLookup.EntityId as the foreign key.
            this.HasMany(x => x.UrlLookup).WithRequired(x => x.TagMaster).HasForeignKey(x => x.EntityId);
        }
      }
}
