/*
 * Maps the MagentoHeader entity onto the Magento_Header table through the Entity Framework 6
 * fluent API. The constructor sets the key, renames the key column, marks many string fields as
 * non-Unicode and names the table. These settings take effect only once an instance is added to a
 * DbModelBuilder's configurations while the model is built. Properties listed with no further call
 * keep the conventional mapping, so each column name equals the property name as spelled.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class MagentoHeaderConfuguration : EntityTypeConfiguration<MagentoHeader>
    {
        public MagentoHeaderConfuguration()
        {
            HasKey(x => x.Id);
            // LINQ queries use Id, while SQL written directly against Magento_Header must use
            // MagentoHeaderId.
            Property(x => x.Id).HasColumnName("MagentoHeaderId");
            Property(x => x.OrderId);
            Property(x => x.QuoteId);
            // IsUnicode(false) maps the string to a non-Unicode column (varchar rather than
            // nvarchar on SQL Server), so characters outside the database code page may not
            // round-trip.
            Property(x => x.Store).IsUnicode(false);
            Property(x => x.IncrementId);
            Property(x => x.CreatedAt);
            Property(x => x.UpdatedAt);
            Property(x => x.RemoteIp).IsUnicode(false);
            Property(x => x.CustomerPrefix).IsUnicode(false);
            Property(x => x.CustomerFirstname).IsUnicode(false);
            Property(x => x.CustomerMiddlename).IsUnicode(false);
            Property(x => x.CustomerLastname).IsUnicode(false);
            Property(x => x.CustomerEmail).IsUnicode(false);
            Property(x => x.OrderCompanyName).IsUnicode(false);
            Property(x => x.CustomerReference).IsUnicode(false);
            Property(x => x.TotalItemCount);
            Property(x => x.GiftMessageFrom).IsUnicode(false);
            Property(x => x.GiftMessageTo).IsUnicode(false);
            Property(x => x.GiftMessage).IsUnicode(false);
            Property(x => x.MethodCode).IsUnicode(false);
            Property(x => x.MethodName).IsUnicode(false);
            Property(x => x.OrderSubtotalIncvat);
            Property(x => x.OrderSubtotalExvat);
            Property(x => x.OrderTextAmount);
            Property(x => x.ShippingTextAmount);
            Property(x => x.PaymentCurrency).IsUnicode(false);
            Property(x => x.PaymentGrandTotalPaid);
            Property(x => x.LocalCurrency).IsUnicode(false);
            Property(x => x.LocalGrandTotalPaid);
            // Names such as PerentId and CustomerAddessId are used exactly as spelled, so the
            // mapped columns carry those names and renaming a property changes the column it
            // expects.
            Property(x => x.EntityId);
            Property(x => x.PerentId);
            Property(x => x.CustomerAddessId);
            Property(x => x.QuoteAddressId);
            Property(x => x.RegionId);
            Property(x => x.CustomerId);
            Property(x => x.Fax).IsUnicode(false);
            Property(x => x.Region).IsUnicode(false);
            // Postcode has no IsUnicode call, so if it is a string it keeps the default Unicode
            // mapping.
            Property(x => x.Postcode);
            Property(x => x.Street).IsUnicode(false);
            Property(x => x.City).IsUnicode(false);
            Property(x => x.Telephone).IsUnicode(false);
            Property(x => x.CountryId);
            Property(x => x.AddressType).IsUnicode(false);
            Property(x => x.Prefix).IsUnicode(false);
            Property(x => x.Suffix).IsUnicode(false);
            Property(x => x.Company).IsUnicode(false);
            Property(x => x.VatId);
            Property(x => x.VatIsValid);
            Property(x => x.VatRequestId);
            Property(x => x.VatRequestDate);
            // The API offers IsUnicode only on string properties, so VatRequestSuccess is stored
            // as text, not as a flag.
            Property(x => x.VatRequestSuccess).IsUnicode(false);
            // The shipping address repeats the billing fields with a Shipping prefix, but splits
            // the street into ShippingStreet1 and ShippingStreet2 and adds ShippingEmail.
            Property(x => x.ShippingEntityId);
            Property(x => x.ShippingPerentId);
            Property(x => x.ShippingCustomerAddessId);
            Property(x => x.ShippingQuoteAddressId);
            Property(x => x.ShippingRegionId);
            Property(x => x.ShippingCustomerId);
            Property(x => x.ShippingFax).IsUnicode(false);
            Property(x => x.ShippingRegion).IsUnicode(false);
            Property(x => x.ShippingPostcode);
            Property(x => x.ShippingLastname).IsUnicode(false);
            Property(x => x.ShippingStreet1).IsUnicode(false);
            Property(x => x.ShippingStreet2).IsUnicode(false); 
            Property(x => x.ShippingCity).IsUnicode(false);
            Property(x => x.ShippingEmail);
            Property(x => x.ShippingTelephone).IsUnicode(false);
            Property(x => x.ShippingCountryId);
            Property(x => x.ShippingFirstname).IsUnicode(false);
            Property(x => x.ShippingAddressType).IsUnicode(false);
            Property(x => x.ShippingPrefix).IsUnicode(false);
            Property(x => x.ShippingMiddlename).IsUnicode(false);
            Property(x => x.ShippingSuffix).IsUnicode(false);
            Property(x => x.ShippingCompany).IsUnicode(false);
            Property(x => x.ShippingVatId);
            Property(x => x.ShippingVativlid);
            Property(x => x.ShippingVatRequestId);
            Property(x => x.ShippingVatRquestDate);
            Property(x => x.ShippingVatRequestSuccess).IsUnicode(false);
            Property(x => x.DeliveryDate);
            Property(x => x.DeliveryTime);
            Property(x => x.DeliveryComment).IsUnicode(false);
            Property(x => x.Status);
            // Without this call the default convention would derive a table name from the entity
            // name.
            ToTable("Magento_Header");
        }
    }
}
