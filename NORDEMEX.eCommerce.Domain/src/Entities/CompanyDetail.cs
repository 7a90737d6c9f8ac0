/*
 * Holds the company's own settings in one record: trading address and contact numbers, several
 * email addresses for different purposes, an about-us text, a separate collection address,
 * warehouse and sales ledger defaults, licence details, support and news links, and dealer
 * branding.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using NORDEMEX.Common.Domain;

    public class CompanyDetail : Entity
    {
        public virtual String CompanyName { get; set; }
        public virtual String CompanyAddress1 { get; set; }
        public virtual String CompanyAddress2 { get; set; }
        public virtual String CompanyAddress3 { get; set; }
        public virtual String CompanyTown { get; set; }
        public virtual String CompanyCounty { get; set; }
        public virtual String CompanyPostCode { get; set; }
        public virtual Int32? CountryId { get; set; }
        public virtual String CompanyTelephone { get; set; }
        public virtual String CompanyFax { get; set; }
        /// <summary>
        /// Each purpose has its own address field; the two Bcc fields are separate strings, not a
        /// list, so a third address would need a new property.
        /// </summary>
        public virtual String CompanyEmailEnquiries { get; set; }
        public virtual String CompanyEmailSupport { get; set; }
        public virtual String CompanyEmailSales { get; set; }
        public virtual String CompanyEmailSalesBcc1 { get; set; }
        public virtual String CompanyEmailSalesBcc2 { get; set; }
        public virtual String CompanyEmailInfo { get; set; }
        public virtual String CompanyEmailAccounts { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }
        public virtual String AboutUsText { get; set; }
        /// <summary>
        /// The collection address is kept apart from the company address above and has no country
        /// field of its own.
        /// </summary>
        public virtual String CollectionAddress1 { get; set; }
        public virtual String CollectionAddress2 { get; set; }
        public virtual String CollectionAddress3 { get; set; }
        public virtual String CollectionTown { get; set; }
        public virtual String CollectionCounty { get; set; }
        public virtual String CollectionPostCode { get; set; }
        public virtual String WarehouseCode { get; set; }
        public virtual String DefaultSalesLedger { get; set; }
        public virtual String DealershipName { get; set; }
        /// <summary>
        /// Licence dates and user count are nullable, so a record can exist without licence data;
        /// nothing here checks that LicenceExpiryDate falls after LicenceDate.
        /// </summary>
        public virtual DateTime? LicenceDate { get; set; }
        public virtual DateTime? LicenceExpiryDate { get; set; }
        public virtual Int32? LicenceUserCount { get; set; }
        public virtual String LicenceVersion { get; set; }
        public virtual String LicenceKey { get; set; }
        public virtual String SiteId { get; set; }
        public virtual String SupportURL { get; set; }
        public virtual String NewsURL { get; set; }
        /// <summary>
        /// Branding colour and image are plain strings; this class does not parse or check them.
        /// </summary>
        public virtual String DealerBrandingText { get; set; }
        public virtual String DealerBrandingColour { get; set; }
        public virtual String DealerBrandingImage { get; set; }

        public virtual Country Country { get; set; }
    }
}
