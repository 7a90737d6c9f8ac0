/*
 * Maps TypeofGood to the All_Type_of_Goods_Categories table, with the Id key stored in a column
 * named TypeofGoodsId. It also declares this entity's three one-to-many relationships. The name
 * and description are varchar, and the remaining properties keep their conventional column types.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class TypeofGoodConfiguration : EntityTypeConfiguration<TypeofGood>
    {
        public TypeofGoodConfiguration()
        {
            // Primary Key
            this.HasKey(x => x.Id);

            // Properties

            this.Property(x => x.Id)
                .HasColumnName("TypeofGoodsId");


            this.Property(x => x.TypeofGoodsName).IsUnicode(false);

            this.Property(x => x.TypeofGoodsDesc).IsUnicode(false);

            this.Property(x => x.DateTimeStamp);

            this.Property(x => x.TypeofGoodsMediaId);

            this.Property(x => x.TypeofGoodsDefaultFolderMediaId);

            this.Property(x => x.IsActive);

            this.Property(x => x.TypesofGoodSortOrder);

            this.Property(x => x.Color1);

            this.Property(x => x.Color2);

            this.Property(x => x.Color3);

            // Table & Column Mappings
            this.ToTable("All_Type_of_Goods_Categories");

            // WithRequired makes TypeofGoodsId on each newsletter-category row non-nullable. Under
            // EF6 convention, deleting a type of goods then cascades to those rows.
            this.HasMany(x => x.UserNewsLetterCategorys)
                .WithRequired(x => x.TypeofGood)
                .HasForeignKey(x => x.TypeofGoodsId);

            // SEO details and URL lookups point back through optional keys, so either can exist
            // without a type of goods.
            this.HasMany(x => x.SEODetails)
                .WithOptional(x => x.TypeofGood)
                .HasForeignKey(x => x.EntityId);

            this.HasMany(x => x.UrlLookups)
                .WithOptional(x => x.TypeofGood)
                .HasForeignKey(x => x.TypeofGoodsId);
        }
    }
}
