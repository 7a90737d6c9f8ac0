#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Colour Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class ColourConfiguration : EntityTypeConfiguration<Colour>
    {
        #region Constructor

        /// <summary>
        /// Colour Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public ColourConfiguration()
        {
            // table column mappings
            this.HasKey(x => x.Id);

            // Add properties
            this.Property(x => x.Id).HasColumnName("ColourId");

            // Colour name is non-Unicode; ColorCode and PatternImage keep the default Unicode
            // setting.
            this.Property(x => x.ColourName).IsUnicode(false);

            this.Property(x => x.DateTimeStamp);

            this.Property(x => x.ColorCode);

            this.Property(x => x.PatternImage);

            // The colour table name keeps its All_ prefix.
            this.ToTable("All_Colours");

            // Add relationship
            this.HasMany(x => x.ProductDetails)
                .WithOptional(x => x.Colour)
                .HasForeignKey(x => x.ColourId);
        }
        #endregion Constructor
    }
}
