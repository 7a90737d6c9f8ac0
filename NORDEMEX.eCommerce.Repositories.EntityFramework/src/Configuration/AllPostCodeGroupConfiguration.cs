#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// AllPostCodeGroup Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class AllPostCodeGroupConfiguration : EntityTypeConfiguration<AllPostCodeGroup>
    {
        #region Constructor

        /// <summary>
        /// AllPostCodeGroup Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public AllPostCodeGroupConfiguration()
        {
            // table column mappings
            this.HasKey(x => x.Id);

            // Add properties
            this.Property(x => x.Id).HasColumnName("PostCodeGroupId");

            // Code is stored as NVARCHAR of at most 10 characters; longer values fail validation
            // in Entity Framework before any insert or update.
            this.Property(x => x.Code)
                .HasMaxLength(10)
                .HasColumnType("NVARCHAR");

            this.Property(x => x.Description)
                .HasMaxLength(50)
                .HasColumnType("NVARCHAR");

            this.Property(x => x.AreaId);

            // Precision 28 with scale 4 keeps four decimal places of weight, so 12.34567 is stored
            // as 12.3457.
            this.Property(x => x.MaximumOrderWeight)
                .HasPrecision(28, 4);

            this.Property(x => x.DateTimeStamp);

            // Surcharges keep two decimal places: 4.999 is stored as 5.00, so money sums are
            // rounded per surcharge.
            this.Property(x => x.BillToSurcharge)
                .HasPrecision(28, 2);

            this.Property(x => x.ShipToSurcharge)
                .HasPrecision(28, 2);

            this.Property(x => x.AlternativeSurcharge)
                .HasPrecision(28, 2);

            this.Property(x => x.CollectionAddressSurcharge)
                .HasPrecision(28, 2);

            this.ToTable("PostCodeGroups");

            // Add relationships
            this.HasMany(x => x.PostCodeGroupLines)
                .WithRequired(x => x.PostCodeGroup)
                .HasForeignKey(x => x.PostCodeGroupId);

            // A surcharge must belong to a group; a surcharge whose PostCodeGroupId matches no
            // group cannot be saved.
            this.HasMany(x => x.DeliverySurcharges)
                .WithRequired(x => x.PostCodeGroup)
                .HasForeignKey(x => x.PostCodeGroupId);
        }
        #endregion Constructor
    }
}
