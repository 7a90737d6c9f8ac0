/*
 * Maps TagDetail to the TagDetail table, keyed by Id stored as TagDetailId.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class TagDetailConfiguration : EntityTypeConfiguration<TagDetail>
    {
        public TagDetailConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            //Table & Column Mappings
            Property(x => x.Id).HasColumnName("TagDetailId");
            // TagId is the foreign key that TagMasterConfiguration declares for the optional
            // TagMaster-to-TagDetail link.
            Property(x => x.TagId);
            Property(x => x.ContentId);
            ToTable("TagDetail");
        }
    }
}
