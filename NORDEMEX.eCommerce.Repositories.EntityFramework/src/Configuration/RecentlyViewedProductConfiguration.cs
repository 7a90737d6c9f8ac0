/*
 * Maps RecentlyViewedProduct to the RecentlyViewedProduct table, storing Id in
 * RecentlyViewedProductId; with no HasKey call, Entity Framework's convention makes the Id
 * property the key.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class RecentlyViewedProductConfiguration : EntityTypeConfiguration<RecentlyViewedProduct>
    {
        public RecentlyViewedProductConfiguration()
        {
            this.Property(x => x.Id).HasColumnName("RecentlyViewedProductId");
            this.Property(x => x.UserId);
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("RecentlyViewedProduct");
        }
    }
}
