/*
 * Maps ProductService to dbo.Product_Services, where each row pairs a ProductDetailId with a
 * ServiceId under its own key Id.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductServiceConfiguration : EntityTypeConfiguration<ProductService>
    {
        public ProductServiceConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("ProductServiceId");
            Property(x => x.ProductDetailId);
            // ProductDetailId and ServiceId are only scalar columns here, and this class
            // configures no navigation or foreign key for them.
            Property(x => x.ServiceId);
            ToTable("dbo.Product_Services");

            #endregion Table & Column Mappings


        }
    }
}
