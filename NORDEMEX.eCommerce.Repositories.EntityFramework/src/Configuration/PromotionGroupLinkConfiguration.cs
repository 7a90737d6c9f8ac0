/*
 * Maps PromotionGroupLink to the Promotion_Group_Link table with PromotionGroupId and ProductBOId
 * columns; its required link to PromotionGroup is declared in PromotionGroupConfiguration.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PromotionGroupLinkConfiguration : EntityTypeConfiguration<PromotionGroupLink>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PromotionGroupLinkConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PromotionGroupLinkId");
            this.Property(x => x.PromotionGroupId);
            this.Property(x => x.ProductBOId);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Promotion_Group_Link");
        }
    }
}
