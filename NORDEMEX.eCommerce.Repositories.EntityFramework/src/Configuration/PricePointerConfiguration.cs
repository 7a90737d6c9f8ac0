/*
 * Stores PricePointer in the Price_Pointer table with its key in the PricePointerId column. No
 * relationships are configured here, so in this class PriceListId, ProductBOId and CustomerId are
 * plain columns.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
	/// <summary>
	/// Define our schema using the EF Fluent API
	/// </summary>
	public class PricePointerConfiguration : EntityTypeConfiguration<PricePointer>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PricePointerConfiguration()
        {
			this.HasKey(x => x.Id);
			this.Property(x => x.Id).HasColumnName("PricePointerId");
			this.Property(x => x.PriceListId);
			this.Property(x => x.ProductBOId);
			this.Property(x => x.CustomerId);
			this.Property(x => x.Agreement);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Price_Pointer");
        }
	}
}
