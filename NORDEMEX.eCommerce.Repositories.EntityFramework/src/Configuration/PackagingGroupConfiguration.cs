/*
 * Maps PackagingGroup onto dbo.PackagingGroups.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PackagingGroupConfiguration : EntityTypeConfiguration<PackagingGroup>
    {
        public PackagingGroupConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("PackagingId");
            Property(x => x.PackagingDesc);
            Property(x => x.NoOfItems);

            ToTable("dbo.PackagingGroups");

            // PackagingId on ProductDetail is optional, so a product may belong to no packaging
            // group.
            HasMany<ProductDetail>(x => x.ProductDetails)
                .WithOptional(x => x.PackagingGroup)
                .HasForeignKey(x => x.PackagingId);
        }
    }
}
