/*
 * Maps ProductLookup to the Product_Lookup table in the dbo schema, keyed by ProductLookupId. A
 * row ties a make, model and year range to a lookup part number and a product detail, along with a
 * usage count.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductLookupConfiguration : EntityTypeConfiguration<ProductLookup>
    {
        public ProductLookupConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            this.Property(x => x.Id)
                .HasColumnName("ProductLookupId");
            this.Property(x => x.Make);
            this.Property(x => x.Model);
            // FromYear and ToYear are separate columns. No range check between them is set here.
            this.Property(x => x.FromYear);
            this.Property(x => x.ToYear);
            this.Property(x => x.LookupPartNumber);
            this.Property(x => x.UsageCount);
            // ProductDetailId is a plain column. No navigation or foreign key to product details
            // is configured here.
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.UsageCount);
            this.ToTable("dbo.Product_Lookup");                                              
        }
    }
}
