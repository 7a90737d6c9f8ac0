/*
 * Maps the Currency entity to the All_Currencies table, with Id in the CurrencyId column and
 * non-Unicode name and code columns, and links each currency to its price lists and promotions.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CurrencyConfiguration : EntityTypeConfiguration<Currency>
    {
        public CurrencyConfiguration()
        {
            HasKey(x => x.Id);

            // Properties
            Property(x => x.Id).HasColumnName("CurrencyId");
            Property(x => x.CurrencyName).IsUnicode(false);
            Property(x => x.ISOCurrencyCode).IsUnicode(false);
            Property(x => x.DateTimeStamp);

            // Table & Column Mappings
            ToTable("All_Currencies");

            // Relationships
            HasMany(x => x.PriceLists)
                .WithRequired(x => x.Currency)
                .HasForeignKey(x => x.CurrencyId)
                .WillCascadeOnDelete(false);

            // Like the price-list link above, this link requires a currency and turns cascading
            // delete off, so deleting a currency does not delete the promotions that refer to it.
            HasMany(x => x.Promotions)
                .WithRequired(x => x.Currency)
                .HasForeignKey(x => x.CurrencyId)
                .WillCascadeOnDelete(false);
        }
    }
}
