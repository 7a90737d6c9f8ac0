#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Brand Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class BrandConfiguration : EntityTypeConfiguration<Brand>
    {
        #region Constructor

        /// <summary>
        /// Brand Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public BrandConfiguration()
        {
            // table column mappings
            this.HasKey(x => x.Id);

            // Add properties
            this.Property(x => x.Id).HasColumnName("BrandId");

            // Brand text fields are non-Unicode, so text outside the database code page is not
            // kept.
            this.Property(x => x.BrandName).IsUnicode(false);

            this.Property(x => x.BrandShortDescription).IsUnicode(false);

            this.Property(x => x.BrandDescription).IsUnicode(false);

            this.Property(x => x.BrandHyperLink).IsUnicode(false);

            this.Property(x => x.BrandSortOrder);

            // The display flag is marked non-Unicode, which only takes effect when the property is
            // a string.
            this.Property(x => x.BrandDisplayOnHomePageFlag).IsUnicode(false);

            this.Property(x => x.DateTimeStamp);

            this.Property(x => x.BrandMediaId);

            this.Property(x => x.BrandDefaultFolderMediaID);

            this.Property(x => x.SellerCode);

            // The brand table name keeps its All_ prefix.
            this.ToTable("All_Brands");

            // Add relationships
            this.HasMany(x => x.LanguageDescriptions)
                .WithOptional(x => x.Brand)
                .HasForeignKey(x => x.EntityId);

            // URL lookups link to brands optionally through BrandId.
            this.HasMany(x => x.UrlLookups)
                .WithOptional(x => x.Brand)
                .HasForeignKey(x => x.BrandId);
        }
        #endregion Constructor
    }
}
