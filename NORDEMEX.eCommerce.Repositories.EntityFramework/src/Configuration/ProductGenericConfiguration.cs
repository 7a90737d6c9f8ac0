/*
 * Maps the ProductGeneric entity onto the Product_Generic table, keyed by Id in the
 * ProductGenericId column, and stores its four text properties as non-Unicode columns.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductGenericConfiguration : EntityTypeConfiguration<Domain.Entities.ProductGeneric>
    {

        public ProductGenericConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("ProductGenericId");

            // IsUnicode(false) gives varchar rather than nvarchar columns, so characters outside
            // the column's code page can be lost in the code, name, description or link.
            this.Property(x => x.ProductGenericCode)
                .IsUnicode(false);
            this.Property(x => x.ProductGenericName)
                .IsUnicode(false);
            this.Property(x => x.ProductGenericDescription)
                .IsUnicode(false);
            this.Property(x => x.ProductGenericHyperLink)
                .IsUnicode(false);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Product_Generic");

        }

    }
}
