/*
 * Maps PromotionProductList rows to the Promotion_ProductList table, keyed by Id in a
 * PromotionProductListId column.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionProductListConfiguration : EntityTypeConfiguration<PromotionProductList>
    {
        public PromotionProductListConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            //Table & Column Mappings
            Property(x => x.Id).HasColumnName("PromotionProductListId");
            // SessionId is stored as non-Unicode text, so it holds only characters the column's
            // code page supports; the other properties keep convention names and types.
            Property(x => x.SessionId).IsUnicode(false);
            Property(x => x.PromotionId);
            Property(x => x.ProductDetailId);
            Property(x => x.DateTimeStamp);
            ToTable("Promotion_ProductList");
        }
    }
}
