/*
 * Tells Entity Framework's code-first model builder how the Country entity maps to the
 * All_Countries table. Id is the key, stored in the CountryId column. Text columns are
 * non-Unicode, and decimal columns get a fixed precision. It also declares one-to-many links from
 * a country to its communications and warehouses, where each child points back through a nullable
 * CountryId.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CountryConfiguration : EntityTypeConfiguration<Country>
    {
        public CountryConfiguration()
        {
            HasKey(x => x.Id);

            // Properties
            Property(x => x.Id).HasColumnName("CountryId");
            Property(x => x.CountryName).IsUnicode(false);
            Property(x => x.ISOCountryCode3).IsUnicode(false);
            Property(x => x.ISOCountryCode2).IsUnicode(false);
            Property(x => x.ExtraNoOfDaysRequiredForDelivery);
            // Up to 28 digits with 4 after the decimal point, so a weight of 12.5 is held as
            // 12.5000.
            Property(x => x.MaximumOrderWeight).HasPrecision(28,4);
            Property(x => x.TaxType);
            Property(x => x.VatRegistrationNumberInUse);
            Property(x => x.ApplyVatToRetailCustomers);
            Property(x => x.AddressValidation);
            // The four surcharges keep 2 decimal places, as a money amount would.
            Property(x => x.BillToSurcharge).HasPrecision(28,2);
            Property(x => x.ShipToSurcharge).HasPrecision(28, 2);
            Property(x => x.AlternativeSurcharge).HasPrecision(28, 2);
            Property(x => x.CollectionAddressSurcharge).HasPrecision(28, 2);
            Property(x => x.DateTimeStamp);

            // Table & Column Mappings
            ToTable("All_Countries");
       
            // Relationships
            HasMany(x => x.Communications)
                .WithOptional(x => x.Country)
                .HasForeignKey(x => x.CountryId);

            HasMany(x => x.Communications)
                .WithOptional(x => x.Country)
                .HasForeignKey(x => x.CountryId);

            HasMany(x => x.WareHouses)
                .WithOptional(x => x.Country)
                .HasForeignKey(x => x.CountryId);
        }
    }
}
