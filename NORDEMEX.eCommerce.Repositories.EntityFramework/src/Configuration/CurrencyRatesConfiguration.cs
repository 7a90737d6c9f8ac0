/*
 * Maps the CurrencyRate entity onto the Currency_Rates table for Entity Framework, with Id as the
 * primary key stored in a CurrencyRateId column.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CurrencyRatesConfiguration : EntityTypeConfiguration<CurrencyRate>
    {
        public CurrencyRatesConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("CurrencyRateId");
            // The remaining properties keep convention column names that match the property names.
            this.Property(x => x.CurrencyId);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.ExchangeRate);
            this.Property(x => x.RateDate);
            this.ToTable("Currency_Rates");
        }
    }
}
