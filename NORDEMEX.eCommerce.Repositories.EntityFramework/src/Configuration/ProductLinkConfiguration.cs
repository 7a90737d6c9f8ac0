/*
 * Tells Entity Framework how the ProductLink entity is stored: rows live in Product_Links, and the
 * entity's Id key is read from and written to the ProductDetailLinkId column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    using System.Data.Entity.ModelConfiguration;

    using NORDEMEX.eCommerce.Domain.Entities;

    public class ProductLinkConfiguration : EntityTypeConfiguration<ProductLink>
    {
        public ProductLinkConfiguration()
        {
            //Key
            HasKey(x => x.Id);

            //Properties
            Property(x => x.Id).HasColumnName("ProductDetailLinkId");
            Property(x => x.ProductDetailId);
            Property(x => x.SubGroupId);
            Property(x => x.GroupId);
            Property(x => x.TypeofGoodsId);
            // The flag is mapped as a non-Unicode string, i.e. varchar rather than nvarchar.
            Property(x => x.ProductLinkPrimaryRecordFlag).IsUnicode(false);
            Property(x => x.DateTimeStamp);


            //Table and Column Mappings
            ToTable("Product_Links");
        }
    }
}
