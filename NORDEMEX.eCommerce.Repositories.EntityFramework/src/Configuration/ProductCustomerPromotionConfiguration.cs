/*
 * Maps ProductCustomerPromotion to the ProductCustomerPromotion table, renaming the Id column to
 * ProductCustomerPromotionId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductCustomerPromotionConfiguration : EntityTypeConfiguration<ProductCustomerPromotion>
    {
        public ProductCustomerPromotionConfiguration()
        {
            // No HasKey call is made, so the key comes from Entity Framework's convention, which
            // treats the property named Id as the primary key.
            this.Property(x => x.Id).HasColumnName("ProductCustomerPromotionId");
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.CustomerLookupId);
            this.Property(x => x.OfferType);
            this.Property(x => x.PromotionHeaderId);
            this.ToTable("ProductCustomerPromotion");
        }
    }
}
