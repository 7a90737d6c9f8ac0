/*
 * Maps the MagentoLine entity onto the Magento_Line table with the EF6 fluent API, renaming its
 * key column and storing its string fields as non-Unicode text.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class MagentoLineConfiguration : EntityTypeConfiguration<MagentoLine>
    {
        public MagentoLineConfiguration()
        {
            HasKey(x => x.Id);
            // Code refers to Id, while the table column is MagentoLineId.
            Property(x => x.Id).HasColumnName("MagentoLineId");
            Property(x => x.Sku).IsUnicode(false);
            Property(x => x.ProductId);
            Property(x => x.ProductName).IsUnicode(false);
            Property(x => x.PerItemIncvat);
            Property(x => x.PerItemExvat);
            // Like PerItemIncvat and PerItemExvat, this keeps the conventional column named after
            // the property.
            Property(x => x.PerItemTexPercent);
            Property(x => x.LineQty);
            Property(x => x.RowTotalIncvat);
            Property(x => x.RowTotalExvat);
            Property(x => x.CyoName).IsUnicode(false);
            ToTable("Magento_Line");
        }
    }
}
