/*
 * Maps ProductBuild to the Product_Build table, keyed by the BuildId column, with a nullable
 * BOIdentity. It is the parent side of three one-to-many links: option groups, product details and
 * option rules. Each child points back through its own BuildId property.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductBuildConfiguration : EntityTypeConfiguration<ProductBuild>
    {
        public ProductBuildConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("BuildId");
            Property(x => x.BuildName);
            Property(x => x.DateTimeStamp);
            Property(x => x.BOIdentity)
                .IsOptional();
            ToTable("Product_Build");

            // WithRequired makes BuildId a non-nullable foreign key on option groups, so every
            // group must belong to a build.
            this.HasMany(x => x.ProductBuildOptionGroups)
                .WithRequired(obg => obg.ProductBuild)
                .HasForeignKey(obg => obg.BuildId);

            // Product details may exist without a build, so their BuildId is nullable.
            this.HasMany(x => x.ProductDetails)
                .WithOptional(pd => pd.ProductBuild)
                .HasForeignKey(pd => pd.BuildId);

            this.HasMany(x => x.ProductBuildOptionRules)
                .WithRequired(pr => pr.ProductBuild)
                .HasForeignKey(pr => pr.BuildId);
        }
    }
}
