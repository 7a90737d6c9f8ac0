/*
 * Maps ProductBuildOptionGroup to Product_Build_OptionGroup, keyed by the OptionGroupId column. A
 * group sits between a build and its options. Its BuildId link is declared in
 * ProductBuildConfiguration, and its options are declared here.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductBuildOptionGroupConfiguration : EntityTypeConfiguration<ProductBuildOptionGroup>
    {
        public ProductBuildOptionGroupConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            Property(x => x.Id).HasColumnName("OptionGroupId");
            Property(x => x.OptionGroupName);
            Property(x => x.SortOrder);
            Property(x => x.LookupType);
            Property(x => x.BuildId);
            Property(x => x.DateTimeStamp);
            Property(x => x.BOIdentity)
                .IsOptional();
            ToTable("Product_Build_OptionGroup");            
            // Every option must belong to a group, so OptionGroupId on ProductBuildOption is a
            // required, non-nullable foreign key.
            this.HasMany(x => x.ProductBuildOptions)
                .WithRequired(pbog => pbog.ProductBuildOptionGroup)
                .HasForeignKey(pbog => pbog.OptionGroupId);
        }
    }
}
