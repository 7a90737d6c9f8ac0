/*
 * Tells Entity Framework how ProductMedia rows are stored in the Product_Media table, with the Id
 * key renamed to the ProductImageId column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using NORDEMEX.eCommerce.Domain.Entities;

    public class ProductMediaConfiguration : EntityTypeConfiguration<ProductMedia>
    {
        public ProductMediaConfiguration()
        {
            //Key
            HasKey(x => x.Id);

            //Properties
            Property(x => x.Id).HasColumnName("ProductImageId");
            // These Property calls add no facets, so each column's name and type follow the Entity
            // Framework conventions for the property's own name and CLR type.
            Property(x => x.ProductDetailId);
            Property(x => x.ProductImageTypeFlag);
            Property(x => x.ProductMediaType);
            Property(x => x.ProductMediasequence);
            Property(x => x.MediaId);
            Property(x => x.DateTimeStamp);

            //Table and Column Mappings
            ToTable("Product_Media");
        }
    }
}
