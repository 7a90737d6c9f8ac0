#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Carrier Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class CarrierConfiguration : EntityTypeConfiguration<Carrier>
    {
        #region Constructor

        /// <summary>
        /// Carrier Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public CarrierConfiguration()
        {
            //// table column mappings
            this.HasKey(x => x.Id);

            // Add properties
            this.Property(x => x.Id).HasColumnName("CarrierId");

            // Carrier name is non-Unicode (VARCHAR).
            this.Property(x => x.CarrierName).IsUnicode(false);

            this.Property(x => x.IsCarrierOwnTransport);

            this.Property(x => x.CutOffDespatchTime);

            // The singular table name dbo.Carrier is given with an explicit schema.
            this.ToTable("dbo.Carrier");
        }
        #endregion Constructor
    }
}
