/*
 * Maps PromotionPriceOfferType to the Promotion_Price_Offer_Type table, with a
 * PromotionPriceOfferTypeId key and code, description and timestamp columns. Unlike the other
 * promotion type mappings, it declares no relationships.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionPriceOfferTypeConfiguration : EntityTypeConfiguration<PromotionPriceOfferType>
    {
        public PromotionPriceOfferTypeConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("PromotionPriceOfferTypeId");

            Property(x => x.Code);
            Property(x => x.Description);
            Property(x => x.DateTimeStamp);
            
            // Table & Column Mappings
            ToTable("Promotion_Price_Offer_Type");
        }
    }
}
