/*
 * Maps CompanyDetail to Company_Details, a single wide record of company contact details,
 * collection address, licence data and dealer branding. Most text columns are declared
 * non-Unicode, and the key column is CompanyId.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CompanyDetailConfiguration : EntityTypeConfiguration<CompanyDetail>
    {
        public CompanyDetailConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("CompanyId");

            Property(x => x.CompanyName).IsUnicode(false);
            Property(x => x.CompanyAddress1).IsUnicode(false);
            Property(x => x.CompanyAddress2).IsUnicode(false);
            Property(x => x.CompanyAddress3).IsUnicode(false);
            Property(x => x.CompanyTown).IsUnicode(false);
            Property(x => x.CompanyCounty).IsUnicode(false);
            Property(x => x.CompanyPostCode).IsUnicode(false);
            // CountryId is a plain value. No relationship to a country entity is configured here.
            Property(x => x.CountryId);
            Property(x => x.CompanyTelephone).IsUnicode(false);
            Property(x => x.CompanyFax).IsUnicode(false);
            Property(x => x.CompanyEmailEnquiries).IsUnicode(false);
            Property(x => x.CompanyEmailSupport).IsUnicode(false);
            Property(x => x.CompanyEmailSales).IsUnicode(false);
            Property(x => x.CompanyEmailSalesBcc1).IsUnicode(false);
            Property(x => x.CompanyEmailSalesBcc2).IsUnicode(false);
            Property(x => x.CompanyEmailInfo).IsUnicode(false);
            Property(x => x.CompanyEmailAccounts).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            Property(x => x.AboutUsText).IsUnicode(false);
            // The collection address fields parallel the company address fields but are separate
            // columns. Nothing here ties them to each other or to CountryId.
            Property(x => x.CollectionAddress1).IsUnicode(false);
            Property(x => x.CollectionAddress2).IsUnicode(false);
            Property(x => x.CollectionAddress3).IsUnicode(false);
            Property(x => x.CollectionTown).IsUnicode(false);
            Property(x => x.CollectionCounty).IsUnicode(false);
            Property(x => x.CollectionPostCode).IsUnicode(false);
            // WarehouseCode and DefaultSalesLedger are fixed-length, but without IsUnicode(false)
            // they stay Unicode. They therefore map to nchar rather than char, and their values
            // come back padded with trailing spaces.
            Property(x => x.WarehouseCode).IsFixedLength();
            Property(x => x.DefaultSalesLedger).IsFixedLength();
            // DealershipName and the Licence properties have no facets, so any string among them
            // keeps the Unicode default, unlike the surrounding columns.
            Property(x => x.DealershipName);
            Property(x => x.LicenceDate);
            Property(x => x.LicenceExpiryDate);
            Property(x => x.LicenceUserCount);
            Property(x => x.LicenceVersion);
            Property(x => x.LicenceKey);
            // SiteId and the URL and branding fields return to non-Unicode mapping.
            Property(x => x.SiteId).IsUnicode(false);
            Property(x => x.SupportURL).IsUnicode(false);
            Property(x => x.NewsURL).IsUnicode(false);
            Property(x => x.DealerBrandingText).IsUnicode(false);
            Property(x => x.DealerBrandingColour).IsUnicode(false);
            Property(x => x.DealerBrandingImage).IsUnicode(false);
            // Table & Column Mappings
            ToTable("Company_Details");
        }
	}
}
