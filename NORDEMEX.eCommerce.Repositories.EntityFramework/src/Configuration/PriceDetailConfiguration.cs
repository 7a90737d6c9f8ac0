/*
 * Maps PriceDetail to the Price_Detail table, marks its code columns as fixed-length and declares
 * its one-to-many relationship to PriceBreak. PriceDetail is also the required child of PriceList,
 * and that side is configured in PriceListConfiguration.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PriceDetailConfiguration : EntityTypeConfiguration<PriceDetail>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PriceDetailConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PriceDetailId");
            this.Property(x => x.PriceListId);
            this.Property(x => x.ProductCode);
            this.Property(x => x.LedgerCode);
            // IsFixedLength makes these string columns fixed-length character types, which pad
            // shorter values with spaces, so values read back may need trimming before they are
            // compared.
            this.Property(x => x.Indicator).IsFixedLength();
            this.Property(x => x.GroupCode);
            this.Property(x => x.Method).IsFixedLength();
            this.Property(x => x.PriceType).IsFixedLength();
            this.Property(x => x.DiscountGroupCode);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.UnitOfMeasurementId);

            this.ToTable("Price_Detail");

            // Each price break needs a detail; with cascade delete off, a detail that has breaks
            // cannot be deleted until its breaks are.
            this.HasMany(x => x.PriceBreaks).WithRequired(x => x.PriceDetail)
                .HasForeignKey(x => x.PriceDetailId)
                .WillCascadeOnDelete(false);
        }
    }
}
