/*
 * Maps the ProductDetail entity onto the Product_Detail table through the Entity Framework fluent
 * API. The constructor names the key column, marks most text columns as non-Unicode, names the
 * table and then declares fourteen one-to-many relationships from a product to its dependents. All
 * of it is model metadata that EF reads when it builds the model.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductDetailConfiguration : EntityTypeConfiguration<ProductDetail>
    {
        public ProductDetailConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            // The entity's Id property is stored in a column named ProductDetailId; without this
            // line EF would look for a column called Id.
            Property(x => x.Id).HasColumnName("ProductDetailId");

            Property(x => x.ProductGenericId);
            // IsUnicode(false) makes EF treat these strings as varchar rather than nvarchar, both
            // in the mapped column type and in the query parameters it sends.
            Property(x => x.ProductDetailCode).IsUnicode(false);
            Property(x => x.ProductDetailName).IsUnicode(false);
            Property(x => x.ProductDetailDescription).IsUnicode(false);
            Property(x => x.ProductDetailSKUCode).IsUnicode(false);
            // Fixed length together with non-Unicode gives a char column; the other flag columns
            // below are non-Unicode but variable length.
            Property(x => x.ProductDetailStockAvailableFlag).IsFixedLength().IsUnicode(false);
            Property(x => x.ProductDetailHyperLink).IsUnicode(false);
            Property(x => x.ProductDetailTaxCodeLookupId);
            Property(x => x.ProductType).IsUnicode(false);
            Property(x => x.ProductDetailAvailableForSaleFlag).IsUnicode(false);
            Property(x => x.ProductDetailGenericDefaultFlag).IsUnicode(false);
            Property(x => x.ProductDetailActiveFlag).IsUnicode(false);
            Property(x => x.Discontinued).IsUnicode(false);
            Property(x => x.ProductDetailBOExistsFlag).IsUnicode(false);
            // From here on the properties carry no facets, so EF's conventions choose their column
            // types; any string among them is treated as Unicode, unlike the columns above.
            Property(x => x.ColourId);
            Property(x => x.BuildId);
            Property(x => x.SizeId);
            Property(x => x.ConfigurationId);
            Property(x => x.BrandId);
            Property(x => x.DvpId);
            Property(x => x.DateTimeStamp);
            Property(x => x.CreationDate);
            Property(x => x.IsOnPromotion);
            Property(x => x.HoldSalesScore);
            Property(x => x.CaseSize);
            Property(x => x.Height);
            Property(x => x.HeightUnit);
            Property(x => x.Weight);
            Property(x => x.WeightUnit);
            Property(x => x.Width);
            Property(x => x.WidthUnit);
            Property(x => x.Length);
            Property(x => x.LengthUnit);
            Property(x => x.Volume);
            Property(x => x.VolumeUnit);
            Property(x => x.ProductDetailDescription2);
            Property(x => x.TextField1);
            Property(x => x.TextField2);
            Property(x => x.TextField3);
            Property(x => x.TextField4);
            Property(x => x.Style);
            Property(x => x.GtinNumber);
            Property(x => x.SizeGroupingId);
            Property(x => x.YNField1);
            Property(x => x.UnitOfMeasurementGroupId);
            Property(x => x.UnitOfMeasurementId);
            
            // Table & Column Mappings
            ToTable("Product_Detail");

            // Two relationships point at the association entity, each with its own navigation and
            // foreign key. A product can therefore be the main product of some associations and
            // the associated product of others, and either key may be null.
            HasMany(x => x.MainProductAssociations).WithOptional(x => x.MainProduct).HasForeignKey(x => x.MainProductId);
            HasMany(x => x.ProductAssociations).WithOptional(x => x.AssociatedProduct).HasForeignKey(x => x.AssociatedProductId);
            // WithRequired makes ProductDetailId non-nullable on prices. Nothing here turns off
            // cascade delete for this or the other required relationships, unlike the promotion
            // type mappings, so EF's default for required relationships applies.
            HasMany(x => x.ProductPrices).WithRequired(x => x.ProductDetail).HasForeignKey(x => x.ProductDetailId);
            // Promotion headers and lines both reference the product through a column named
            // ProductBOId, not ProductDetailId.
            HasMany(x => x.PromotionHeaders).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.ProductBOId);
            HasMany(x => x.PromotionLines).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.ProductBOId);
            // Language descriptions and SEO details link through EntityId, and blog comments
            // through ReferenceId; only their link to a product is configured here.
            HasMany(x => x.LanguageDescriptions).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.EntityId);
            HasMany(x => x.BlogComments).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.ReferenceId);
            HasMany(x => x.MyFavorites).WithRequired(x => x.ProductDetails).HasForeignKey(x => x.ProductDetailId);
            HasMany(x => x.ProductCustomerPromotions).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.ProductDetailId);
            HasMany(x => x.ProductLookups).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.ProductDetailId);
            HasMany(x => x.SEODetails).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.EntityId);
            HasMany(x => x.UrlLookups).WithOptional(x => x.ProductDetail).HasForeignKey(x => x.ProductDetailId);
            HasMany(x => x.ProductServices).WithRequired(x => x.ProductDetail).HasForeignKey(x => x.ProductDetailId);
            HasMany(x => x.CustomerPartNumbers).WithRequired(x => x.ProductDetail).HasForeignKey(x => x.ProductDetailId);
        }
    }
}
