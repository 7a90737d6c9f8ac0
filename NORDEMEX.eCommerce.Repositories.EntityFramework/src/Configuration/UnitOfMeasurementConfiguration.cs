/*
 * Maps UnitOfMeasurement to dbo.UnitOfMeasurement and makes it the required parent of seven kinds
 * of rows: group details, product details, price details, basket lines, order history lines,
 * promotion results and promotion lines. Each of those rows carries a non-null UnitOfMeasurementId
 * foreign key that must match an existing unit.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UnitOfMeasurementConfiguration : EntityTypeConfiguration<UnitOfMeasurement>
    {
        public UnitOfMeasurementConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("UnitOfMeasurementId");
            Property(x => x.Code).IsUnicode(false);
            Property(x => x.Name).IsUnicode(false);
            ToTable("dbo.UnitOfMeasurement");

            #endregion Table & Column Mappings
            // Every relationship below uses the same dependent-side key name, UnitOfMeasurementId.
            // Renaming that property on one entity means changing its line here as well.
            HasMany(x => x.UnitOfMeasurementGroupDetail).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
            HasMany(x => x.ProductDetails).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
            HasMany(x => x.PriceDetails).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
            HasMany(x => x.UserOrderBasketLines).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
            HasMany(x => x.UserOrderHistoryLineDetails).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
            HasMany(x => x.PromotionResults).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
            HasMany(x => x.PromotionLines).WithRequired(x => x.UnitOfMeasurement).HasForeignKey(x => x.UnitOfMeasurementId);
        }
    }
}
