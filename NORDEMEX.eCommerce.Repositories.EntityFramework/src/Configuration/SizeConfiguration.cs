/*
 * Maps Size to the All_Sizes table, with the Id key in a column named SizeId and a varchar
 * description.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SizeConfiguration : EntityTypeConfiguration<Size>
    {
        public SizeConfiguration()
        {

            HasKey(x => x.Id);

            Property(x => x.Id)
                .HasColumnName("SizeId");

            Property(x => x.SizeCode);
            Property(x => x.SizeDesc).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            Property(x => x.SizeSortOrder);

            ToTable("All_Sizes");

            // A Size can own many ProductDetails. WithOptional makes ProductDetail.SizeId a
            // nullable foreign key, so a product detail can exist without a size.
            HasMany(x => x.ProductDetails)
                .WithOptional(x => x.Size)
                .HasForeignKey(x => x.SizeId);
        }
    }
}
