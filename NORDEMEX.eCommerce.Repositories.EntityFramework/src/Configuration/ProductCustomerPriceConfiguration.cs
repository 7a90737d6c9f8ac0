/*
 * Maps ProductCustomerPrice to the Product_Customer_Price table in the dbo schema, keyed by
 * ProductCustomerPriceId. A row holds the price of one product detail for one account: initial,
 * price-list and sales prices with and without VAT, plus discount, VAT and promotion figures. No
 * relationships are declared, so the id columns are plain values.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductCustomerPriceConfiguration : EntityTypeConfiguration<ProductCustomerPrice>
    {
        public ProductCustomerPriceConfiguration()
        {
            // Primary Key
            this.HasKey(x => x.Id);

            // Table & Column Mappings
            this.Property(x => x.Id).HasColumnName("ProductCustomerPriceId");
            this.Property(x => x.AccountId);
            this.Property(x => x.ProductDetailId);
            this.Property(x => x.ProductBOId);
            this.Property(x => x.ProductDetailTaxCodeLookupId);
            // Prices come in excluding- and including-VAT pairs. The mapping stores both as given
            // and does not derive one from the other.
            this.Property(x => x.InitialPriceExVat);
            this.Property(x => x.InitialPriceIncVat);
            this.Property(x => x.PriceListPriceExVat);
            this.Property(x => x.PriceListPriceIncVat);
            this.Property(x => x.SalesPriceExVat);
            this.Property(x => x.SalesPriceIncVat);
            // The discount and VAT fields each come as a percentage and an amount. They are stored
            // separately with no computed link between them.
            this.Property(x => x.DiscountPercentage);
            this.Property(x => x.DiscountAmount);
            this.Property(x => x.VatPercentage);
            this.Property(x => x.VatAmount);
            this.Property(x => x.RRPIncVat);
            this.Property(x => x.HasPricePromotion);
            this.Property(x => x.PORPercentage);
            this.Property(x => x.SpecialPriceFound);
            this.Property(x => x.UnitOfMeasurementId);
            // The "dbo." prefix is taken as the schema name.
            this.ToTable("dbo.Product_Customer_Price");                                
        }
    }
}
