/*
 * Maps the ProductBackOfficeLink entity onto the Product_BackOffice_Links table, keyed by Id in
 * the ProductBOId column. Text fields are non-Unicode and the money and stock fields get explicit
 * decimal precision. Five child collections link back through each child's ProductBOId.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductBackOfficeLinkConfiguration : EntityTypeConfiguration<Domain.Entities.ProductBackOfficeLink>
    {

        public ProductBackOfficeLinkConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("ProductBOId");

            this.Property(x => x.ProductBOCode)
                .IsUnicode(false);
            this.Property(x => x.ProductBOShortDesc)
                .IsUnicode(false);
            this.Property(x => x.ProductBOGroupId);
            this.Property(x => x.ProductBOSupplierId);
            this.Property(x => x.ProductBOManagerId);
            // Precision 28 with scale 2 allows up to 26 digits before the point and 2 after, for
            // example 12345.67.
            this.Property(x => x.ProductBOBaseSalesPrice)
                .HasPrecision(28, 2);
            this.Property(x => x.ProductBOBaseCostPrice)
                .HasPrecision(28, 2);
            this.Property(x => x.ProductBOAnalysisCode0Id);
            this.Property(x => x.ProductBOAnalysisCode1Id);
            this.Property(x => x.ProductBOAnalysisCode2Id);
            this.Property(x => x.ProductBOAnalysisCode3Id);
            this.Property(x => x.ProductBOAnalysisCode4Id);
            this.Property(x => x.ProductBOAnalysisCode5Id);
            this.Property(x => x.ProductBOAnalysisCode6Id);
            this.Property(x => x.ProductBOAnalysisCode7Id);
            this.Property(x => x.ProductBOAnalysisCode8Id);
            this.Property(x => x.ProductBOAnalysisCode9Id);
            // Scale 6 keeps six decimals, for example 0.125000.
            this.Property(x => x.ProductBOFreeStockAlertLevel)
                .HasPrecision(28, 6);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Product_BackOffice_Links");

            // These links are required and cascade delete is off, so a product that still has
            // promotion group links or results cannot be deleted until those rows are removed.
            this.HasMany(x => x.PromotionGroupLinks)
            .WithRequired(x => x.ProductBO)
            .HasForeignKey(x => x.ProductBOId)
            .WillCascadeOnDelete(false);
            this.HasMany(x => x.PromotionResults)
            .WithRequired(x => x.ProductBO)
            .HasForeignKey(x => x.ProductBOId)
            .WillCascadeOnDelete(false);
            // This link is required and leaves cascade delete to EF's convention, which deletes
            // the details along with their product.
            this.HasMany(x => x.ProductDetails)
            .WithRequired(x => x.ProductBO)
            .HasForeignKey(x => x.ProductBOId);

            // These links are optional, so promotion headers and lines may have a null
            // ProductBOId.
            this.HasMany(x => x.PromotionHeaders)
            .WithOptional(x => x.ProductBO)
            .HasForeignKey(x => x.ProductBOId);
            this.HasMany(x => x.PromotionLines)
            .WithOptional(x => x.ProductBO)
            .HasForeignKey(x => x.ProductBOId);

        }

    }
}
