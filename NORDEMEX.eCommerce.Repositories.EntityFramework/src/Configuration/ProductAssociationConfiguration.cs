/*
 * Maps the ProductAssociation entity onto the Product_Associations table, keyed by Id, which is
 * stored in the ProductAssociationId column.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Utils;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductAssociationConfiguration : EntityTypeConfiguration<Domain.Entities.ProductAssociation>
    {

        public ProductAssociationConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("ProductAssociationId");
            // Both product ids and AssociationType keep their default mappings. No relationship is
            // configured, so EF does not check that either id refers to an existing product row.
            this.Property(x => x.MainProductId);
            this.Property(x => x.AssociationType);
            this.Property(x => x.AssociatedProductId);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Product_Associations");

        }

    }
}
