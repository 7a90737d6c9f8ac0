/*
 * Maps PromotionListLine to the Promotion_List_Line table, with one fixed-length code column and
 * explicit decimal precision on its three quantity fields. Its link to the parent header is
 * configured in PromotionListHeaderConfiguration.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PromotionListLineConfiguration : EntityTypeConfiguration<PromotionListLine>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PromotionListLineConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PromotionListLineId");
            this.Property(x => x.PromotionListHeaderId);
            this.Property(x => x.LineNumber);
            // Held in a fixed-length character column, so shorter values come back padded with
            // spaces.
            this.Property(x => x.ProductOrPromotionCategory).IsFixedLength();
            this.Property(x => x.PromotionGroupId);
            this.Property(x => x.ProductBOId);
            this.Property(x => x.PromotionPriceOfferTypeId);
            // QuantityValue keeps two decimals while QuantityLimit and QuantityTaken keep four, so
            // a value such as 2.125 fits the limit and taken columns exactly but not
            // QuantityValue.
            this.Property(x => x.QuantityValue).HasPrecision(28, 2);
            this.Property(x => x.QuantityLimit).HasPrecision(28, 4);
            this.Property(x => x.QuantityTaken).HasPrecision(28, 4);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Promotion_List_Line");
        }
    }
}
