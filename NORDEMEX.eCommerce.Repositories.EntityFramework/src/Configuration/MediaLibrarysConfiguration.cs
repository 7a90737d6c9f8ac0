/*
 * Maps MediaLibrary to the MediaLibrarys table for Entity Framework and makes it the principal of
 * fourteen one-to-many relationships, each naming the foreign-key property on the dependent
 * entity.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class MediaLibrarysConfiguration : EntityTypeConfiguration<MediaLibrary>
    {
        public MediaLibrarysConfiguration()
        {
            this.HasKey(x => x.Id);
            // The Id property lives in a column named MediaId, so raw SQL must use that name.
            this.Property(x => x.Id).HasColumnName("MediaId");
            // Properties listed without further calls keep Entity Framework's default column names
            // and types.
            this.Property(x => x.MediaType);
            this.Property(x => x.FolderPath);
            this.Property(x => x.Name);
            this.Property(x => x.ParentMediaId);
            this.Property(x => x.FileSize);
            this.Property(x => x.FileTitle);
            this.Property(x => x.FileAlt);
            this.Property(x => x.FileCaption);
            this.Property(x => x.ImageHeight);
            this.Property(x => x.ImageWidth);
            this.Property(x => x.CreatedTime);
            this.Property(x => x.ModifiedTime);
            this.Property(x => x.IsSystemFolder);

            this.ToTable("MediaLibrarys");
            // WithOptional leaves each of these foreign keys nullable, so a dependent row can
            // exist with no media item.
            this.HasMany(x => x.Productmedia).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.MediaId);
            this.HasMany(x => x.Brand).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.BrandMediaId);
            // WebContent is the only required link: each web content row must reference a media
            // item, and by default convention deleting the media item cascades to those rows.
            this.HasMany(x => x.WebContent).WithRequired(x => x.MediaLibrary).HasForeignKey(x => x.MediaId);
            // BrandFolder has its own navigation and key, BrandDefaultFolderMediaID, so it stays
            // separate from the Brand relationship.
            this.HasMany(x => x.BrandFolder).WithOptional(x => x.MediaLibraryBrandFolder).HasForeignKey(x => x.BrandDefaultFolderMediaID);
            this.HasMany(x => x.Group).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.GroupMediaId);
            this.HasMany(x => x.SubGroup).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.SubGroupMediaId);
            this.HasMany(x => x.TypeofGood).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.TypeofGoodsMediaId);
            this.HasMany(x => x.PromotionHeader).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.MediaId);
            this.HasMany(x => x.Languages).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.MediaId);
            this.HasMany(x => x.BlogNewsPost).WithOptional(x => x.MediaLibraries).HasForeignKey(x => x.MediaId);
            this.HasMany(x => x.Colours).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.PatternImage);
            this.HasMany(x => x.ProductDetails).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.DefaultMediaId);
            this.HasMany(x => x.ProductBuildOptions).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.MediaId);
            this.HasMany(x => x.Reseller).WithOptional(x => x.MediaLibrary).HasForeignKey(x => x.MediaId);
        }
    }
}
