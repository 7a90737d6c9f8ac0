/*
 * Maps ProductVisibility to the Product_Visibility table with its key stored in
 * ProductVisibilityId, alongside CustomerTypeId, ProductDetailId and a timestamp; no relationships
 * are declared here.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductVisibilityConfiguration : EntityTypeConfiguration<ProductVisibility>
    {
        public ProductVisibilityConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("ProductVisibilityId");
            this.Property(x => x.CustomerTypeId);
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.DateTimeStamp);
            this.ToTable("Product_Visibility");
        }
    }
}
