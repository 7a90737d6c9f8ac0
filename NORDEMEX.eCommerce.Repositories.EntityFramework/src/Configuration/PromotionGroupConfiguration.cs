/*
 * Puts PromotionGroup in the Promotion_Group table and owns its relationship to
 * PromotionGroupLink, whose own configuration maps only columns.
 */
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PromotionGroupConfiguration : EntityTypeConfiguration<PromotionGroup>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PromotionGroupConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PromotionGroupId");
            this.Property(x => x.Code);
            this.Property(x => x.Description);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Promotion_Group");

            // Every group link must name an existing group through PromotionGroupId; cascade
            // delete is off, so the links have to be removed before their group.
            this.HasMany(x => x.PromotionGroupLinks).WithRequired(x => x.PromotionGroup)
                .HasForeignKey(x => x.PromotionGroupId)
                .WillCascadeOnDelete(false);

        }
    }
}
