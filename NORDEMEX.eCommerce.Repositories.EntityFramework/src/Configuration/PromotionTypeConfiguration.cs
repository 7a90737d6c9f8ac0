/*
 * Maps PromotionType to the Promotion_Type table, keyed by a PromotionTypeId column, and links it
 * to the promotion headers of that type.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionTypeConfiguration : EntityTypeConfiguration<PromotionType>
    {
        public PromotionTypeConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("PromotionTypeId");

            Property(x => x.Code);
            Property(x => x.Description);
            Property(x => x.DateTimeStamp);
            
            // Table & Column Mappings
            ToTable("Promotion_Type");

            // Every header must have a type, and because cascade delete is off, deleting a type
            // that headers still reference fails instead of deleting those headers.
            HasMany(x => x.PromotionHeaders)
                .WithRequired(c => c.PromotionType)
                .HasForeignKey(c => c.PromotionTypeId)
                .WillCascadeOnDelete(false);
        }
    }
}
