/*
 * Maps PostCodeGroupLine to the PostCodeGroupsLine table with its key in PostCodeGroupLineId; no
 * relationship is declared here, so PostCodeGroupId is a plain column as far as this configuration
 * is concerned.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PostCodeGroupLineConfiguration : EntityTypeConfiguration<PostCodeGroupLine>
    {
        public PostCodeGroupLineConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PostCodeGroupLineId");
            this.Property(x => x.FromPostCode);
            this.Property(x => x.ToPostCode);
            this.Property(x => x.PostCodeGroupId);
            this.Property(x => x.NoExtraDaysRequiredForDelivery);
            this.Property(x => x.DateTimeStamp);
            this.ToTable("PostCodeGroupsLine");
        }
    }
}
