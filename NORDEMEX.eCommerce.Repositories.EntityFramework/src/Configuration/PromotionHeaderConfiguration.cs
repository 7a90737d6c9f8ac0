/*
 * Maps PromotionHeader onto the Promotion_Header table for Entity Framework's code-first model. It
 * sets the key column, decimal precision and one-to-many links to lines, results, vouchers,
 * product-customer rows and language descriptions. The PromotionLine configuration relies on the
 * header-to-line link declared here rather than repeating it.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionHeaderConfiguration : EntityTypeConfiguration<PromotionHeader>
    {
        public PromotionHeaderConfiguration()
        {
            // Id is the key, stored in the PromotionHeaderId column; the bare Property calls add
            // no setting, so those columns keep default names and types.
            this.HasKey(x => x.Id);

            this.Property(x => x.Id).HasColumnName("PromotionHeaderId");
            this.Property(x => x.PromotionId);
            this.Property(x => x.Description);
            this.Property(x => x.PromotionTypeId);
            this.Property(x => x.ProductBOId);
            this.Property(x => x.PromotionGroupId);
            this.Property(x => x.PromotionList1Id);
            this.Property(x => x.PromotionList2Id);
            this.Property(x => x.PromotionList3Id);
            // Kept as decimal(28,2): two places after the point, so 19.999 cannot be stored
            // exactly.
            this.Property(x => x.QualifyingValue).HasPrecision(28, 2);
            this.Property(x => x.NumberOfMatches1);
            this.Property(x => x.NumberOfMatches2);
            this.Property(x => x.NumberOfMatches3);
            this.Property(x => x.CustomerTypeFlag);
            this.Property(x => x.CustomerId);
            this.Property(x => x.CustomerTypeId);
            this.Property(x => x.OverrideSpecialPrices);
            this.Property(x => x.MediaId);
            this.Property(x => x.CSSRibbonText);
            this.Property(x => x.WebOnly);
            this.Property(x => x.BackOfficeReference);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.OrderLevelOnly);
            this.Property(x => x.FreeShippingPromotion);
            this.Property(x => x.VoucherPromotion);
            this.Property(x => x.CalculateQtysOrderOrLineLevel);
            this.Property(x => x.DisplayBannerImageOnListingPage);
            this.Property(x => x.DisplayBannerOnViewBasketPage);
            this.Property(x => x.DisplayDescriptionOnDetailPage);

            // Set explicitly, so the table name is not derived by convention from the class name.
            this.ToTable("Promotion_Header");

            // Relationships
            this.HasMany(x => x.PromotionLines)
                .WithRequired(x => x.PromotionHeader)
                .HasForeignKey(x => x.PromotionHeaderId)
                .WillCascadeOnDelete(false);
            // Lines and results both need a header and do not cascade, so a header cannot be
            // deleted in the database while line or result rows still reference it.
            this.HasMany(x => x.PromotionResults)
                .WithRequired(x => x.PromotionHeader)
                .HasForeignKey(x => x.PromotionHeaderId)
                .WillCascadeOnDelete(false);
            // Vouchers and product-customer rows also need a header, but their delete behaviour
            // follows the model's conventions.
            this.HasMany(x => x.PromotionVouchers)
                .WithRequired(x => x.PromotionHeader)
                .HasForeignKey(x => x.PromotionHeaderId);
            this.HasMany(x => x.ProductCustomerPromotions)
                .WithRequired(x => x.PromotionHeader)
                .HasForeignKey(x => x.PromotionHeaderId);
            // Optional link through EntityId, so a description row may have no header.
            this.HasMany(x => x.LanguageDescriptions)
                .WithOptional(x => x.PromotionHeader)
                .HasForeignKey(x => x.EntityId);
        }
    }
}
