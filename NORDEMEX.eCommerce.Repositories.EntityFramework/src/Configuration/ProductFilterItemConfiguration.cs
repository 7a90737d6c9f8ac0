/*
 * Maps the ProductFilterItem entity onto the Product_FilterItems table, keyed by Id, which is
 * stored in the ProductFilterItemId column.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductFilterItemConfiguration : EntityTypeConfiguration<Domain.Entities.ProductFilterItem>
    {

        public ProductFilterItemConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("ProductFilterItemId");
            // ProductDetailId and FilterItemId keep their default mappings with no configured
            // relationship, so EF treats them as plain values.
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.FilterItemId);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Product_FilterItems");

        }

    }
}
