/*
 * Maps PriceBreak to the Price_Break table and fixes the decimal precision of its quantity, value
 * and discount; its required link to PriceDetail is declared in PriceDetailConfiguration.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
	/// <summary>
	/// Define our schema using the EF Fluent API
	/// </summary>
	public class PriceBreakConfiguration : EntityTypeConfiguration<PriceBreak>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PriceBreakConfiguration()
		{
			this.HasKey(x => x.Id);
			this.Property(x => x.Id).HasColumnName("PriceBreakId");
			this.Property(x => x.PriceDetailId);
			this.Property(x => x.BreakSortOrderNo);
			// Precision 28 with scale 4 leaves 24 digits before the point, so a value such as
			// 1.23456 keeps only four decimals, while Discount below keeps two.
			this.Property(x => x.BreakQuantity).HasPrecision(28, 4);
			this.Property(x => x.Value).HasPrecision(28, 4);
			this.Property(x => x.Discount).HasPrecision(28, 2);
			this.Property(x => x.Comment);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Price_Break");
        }
	}
}
