/*
 * Maps PromotionOfferType to the Promotion_Offer_Type table, keyed by a PromotionOfferTypeId
 * column, and links it to the promotion lines that use it.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionOfferTypeConfiguration : EntityTypeConfiguration<PromotionOfferType>
    {
        public PromotionOfferTypeConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("PromotionOfferTypeId");

            Property(x => x.Code);
            Property(x => x.Description);
            Property(x => x.DateTimeStamp);
            
            // Table & Column Mappings
            ToTable("Promotion_Offer_Type");

            // Every line must have an offer type, and with cascade delete off, deleting a type
            // that lines still reference fails rather than removing those lines.
            HasMany(x => x.PromotionLines)
                .WithRequired(c => c.PromotionOfferType)
                .HasForeignKey(c => c.PromotionOfferTypeId)
                .WillCascadeOnDelete(false);
        }
    }
}
