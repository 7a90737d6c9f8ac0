/*
 * Maps MyFavorite to the MyFavorites table, storing its Id in a FavouritesId column; this
 * configuration declares no relationships, so UserId and ProductDetailId are plain columns here.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class MyFavoriteConfiguration : EntityTypeConfiguration<MyFavorite>
    {
        public MyFavoriteConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("FavouritesId");
            this.Property(x => x.UserId);
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.DateAdded);
            this.Property(x => x.Quantity);
            this.ToTable("MyFavorites");

        }
    }
      
}
