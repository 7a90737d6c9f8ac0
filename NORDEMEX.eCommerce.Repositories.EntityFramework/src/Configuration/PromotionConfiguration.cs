/*
 * Maps Promotion to the Promotion table and declares two required one-to-many relationships, to
 * its headers and to its results, both keyed by PromotionId.
 */
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PromotionConfiguration : EntityTypeConfiguration<Promotion>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PromotionConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PromotionId");
            this.Property(x => x.PromotionCode);
            this.Property(x => x.Description);
			this.Property(x => x.FromDate);
			this.Property(x => x.ToDate);
			this.Property(x => x.WarehouseCode);
			this.Property(x => x.CurrencyId);
			this.Property(x => x.BackOfficeReference);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Promotion");

            // Headers and results each need a promotion. Cascade delete is off on both, so a
            // promotion can be deleted only after every header and result that points at it is
            // gone.
            this.HasMany(x => x.PromotionHeaders).WithRequired(x => x.Promotion)
                .HasForeignKey(x => x.PromotionId)
                .WillCascadeOnDelete(false);

			this.HasMany(x => x.PromotionResults).WithRequired(x => x.Promotion)
				.HasForeignKey(x => x.PromotionId)
				.WillCascadeOnDelete(false);
        }
    }
}
