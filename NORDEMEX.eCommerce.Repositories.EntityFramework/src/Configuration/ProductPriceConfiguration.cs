/*
 * Maps ProductPrice onto the Product_Prices table, storing its Id key in the ProductPriceId
 * column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    using System.Data.Entity.ModelConfiguration;

    using NORDEMEX.eCommerce.Domain.Entities;

    public class ProductPriceConfiguration : EntityTypeConfiguration<ProductPrice>
    {
        public ProductPriceConfiguration()
        {
            //Key
            HasKey(x => x.Id);

            //Properties
            Property(x => x.Id).HasColumnName("ProductPriceId");
            Property(x => x.ProductDetailId);
            Property(x => x.CurrencyId);
            // Precision 28 with scale 2 gives decimal(28,2): at most two digits after the decimal
            // point and 26 before it.
            Property(x => x.ProductPriceValue).HasPrecision(28, 2);
            Property(x => x.DateTimeStamp);
            // IsFixedLength maps the unit and warehouse codes as fixed-length character columns
            // (char or nchar).
            Property(x => x.UnitType).IsFixedLength();
            Property(x => x.WarehouseCode).IsFixedLength();

            //Table and Column Mappings
            ToTable("Product_Prices");
        }
    }
}
