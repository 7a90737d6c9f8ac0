using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// Sections of the product detail page, stored as ProductMedia.ProductMediaType with the values
    /// of ProductMediaTypes.EnumProductMediaType.
    /// </summary>
    public enum ProductDetailSection
    {
        [Description("Product Images")]
        Images = (int)ProductMediaTypes.EnumProductMediaType.ProductImages,

        [Description("Product Documents")]
        ProductDocuments = (int)ProductMediaTypes.EnumProductMediaType.Specification
    }
}
