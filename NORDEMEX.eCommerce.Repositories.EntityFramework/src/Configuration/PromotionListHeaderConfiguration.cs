/*
 * Stores PromotionListHeader in the Promotion_List_Header table and declares its required
 * one-to-many relationship to PromotionListLine, which PromotionListLineConfiguration does not
 * repeat.
 */
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PromotionListHeaderConfiguration : EntityTypeConfiguration<PromotionListHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PromotionListHeaderConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PromotionListHeaderId");
            this.Property(x => x.PromotionListId);
            this.Property(x => x.TableNumber);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Promotion_List_Header");

            // Each line must reference a header through PromotionListHeaderId; cascade delete is
            // off, so deleting a header that has lines fails until the lines are deleted first.
            this.HasMany(x => x.PromotionListLines)
                .WithRequired(x => x.PromotionListHeader)
                .HasForeignKey(x => x.PromotionListHeaderId)
                .WillCascadeOnDelete(false);
        }
    }
}
