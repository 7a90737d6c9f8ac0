/*
 * Maps PromotionLine onto the Promotion_Line table, setting the key column, decimal precision for
 * its nine numbered quantity, unit and price slots and other amounts. It also sets the links from
 * a line to its results and to basket and order-history line details. The line's own link to its
 * header is declared in the header configuration, not here.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionLineConfiguration : EntityTypeConfiguration<PromotionLine>
    {
        public PromotionLineConfiguration()
        {
            // Id is stored in the PromotionLineId column; plain Property calls keep default names
            // and types.
            this.HasKey(x => x.Id);

            this.Property(x => x.Id).HasColumnName("PromotionLineId");
            this.Property(x => x.PromotionHeaderId);
            this.Property(x => x.PromotionOfferTypeId);
            // Quantity1 to Quantity9 and PriceOrDiscount1 to PriceOrDiscount9 are decimal(28,6),
            // with six places after the point and 22 before, so 0.1234567 is not stored exactly.
            this.Property(x => x.Quantity1).HasPrecision(28, 6);
            this.Property(x => x.Quantity2).HasPrecision(28, 6);
            this.Property(x => x.Quantity3).HasPrecision(28, 6);
            this.Property(x => x.Quantity4).HasPrecision(28, 6);
            this.Property(x => x.Quantity5).HasPrecision(28, 6);
            this.Property(x => x.Quantity6).HasPrecision(28, 6);
            this.Property(x => x.Quantity7).HasPrecision(28, 6);
            this.Property(x => x.Quantity8).HasPrecision(28, 6);
            this.Property(x => x.Quantity9).HasPrecision(28, 6);
            this.Property(x => x.Unit1);
            this.Property(x => x.Unit2);
            this.Property(x => x.Unit3);
            this.Property(x => x.Unit4);
            this.Property(x => x.Unit5);
            this.Property(x => x.Unit6);
            this.Property(x => x.Unit7);
            this.Property(x => x.Unit8);
            this.Property(x => x.Unit9);
            this.Property(x => x.PriceOrDiscount1).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount2).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount3).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount4).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount5).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount6).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount7).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount8).HasPrecision(28, 6);
            this.Property(x => x.PriceOrDiscount9).HasPrecision(28, 6);
            this.Property(x => x.PriceUnit1);
            this.Property(x => x.PriceUnit2);
            this.Property(x => x.PriceUnit3);
            this.Property(x => x.PriceUnit4);
            this.Property(x => x.PriceUnit5);
            this.Property(x => x.PriceUnit6);
            this.Property(x => x.PriceUnit7);
            this.Property(x => x.PriceUnit8);
            this.Property(x => x.PriceUnit9);
            this.Property(x => x.ProductBOId);
            // Quantity, QuantityLimit and QuantityTaken keep only four places as decimal(28,4),
            // while Price keeps six; 2.12345 fits Price exactly but not these three.
            this.Property(x => x.Quantity).HasPrecision(28, 4);
            this.Property(x => x.PromotionPriceOfferTypeId);
            this.Property(x => x.Price).HasPrecision(28, 6);
            this.Property(x => x.PriceUnitCode);
            this.Property(x => x.Multiples);
            this.Property(x => x.QuantityLimit).HasPrecision(28, 4);
            this.Property(x => x.QuantityTaken).HasPrecision(28, 4);
            this.Property(x => x.PromotionList1Id);
            this.Property(x => x.PromotionList2Id);
            this.Property(x => x.PromotionList3Id);
            this.Property(x => x.PromotionList1Selection);
            this.Property(x => x.PromotionList2Selection);
            this.Property(x => x.PromotionList3Selection);
            this.Property(x => x.BackOfficeReference);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.UnitOfMeasurementId);

            // Set explicitly, so the table name is not derived by convention from the class name.
            this.ToTable("Promotion_Line");

            // Relationships
            this.HasMany(x => x.PromotionResults)
                .WithRequired(x => x.PromotionLine)
                .HasForeignKey(x => x.PromotionLineId)
                .WillCascadeOnDelete(false);
            // A result needs its line and deletes do not cascade, so a line cannot be deleted in
            // the database while results reference it. Basket and order-history details, by
            // contrast, may have no line, since their PromotionLineId link is optional.
            this.HasMany(x => x.UserOrderHistoryLineDetails)
                .WithOptional(x => x.PromotionLine)
                .HasForeignKey(x => x.PromotionLineId);
            // Same optional link as the history details, so a basket detail row without a
            // promotion keeps a null PromotionLineId.
            this.HasMany(x => x.UserOrderBasketLineDetails)
                .WithOptional(x => x.PromotionLine)
                .HasForeignKey(x => x.PromotionLineId);
        }
    }
}
