/*
 * Kinds of menu entry, numbered 1 to 11, each with readable Description text. Most pick existing
 * site entities or categories.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum MenuBuilderEnum
    {
        [Description("Product Groups")]
        AllExistingProductGroups = 1,

        [Description("Product Sub Groups")]
        AllExistingProductSubGroups = 2,

        [Description("Corporate Pages")]
        AllExistingCorporatePages = 3,

        [Description("Product Brands")]
        AllExistingBrands = 4,

        [Description("Product Types of Goods")]
        AllExistingTypesofGoods = 5,

        [Description("Forms Pages")]
        FormsPages = 6,

        /// <summary>
        /// Three URL kinds differ only in their target: InternalURL 7, ExternalURLNewWindow 8 and
        /// ExternalURL 9.
        /// </summary>
        [Description("Internal URL")]
        InternalURL = 7,

        [Description("External URL new window")]
        ExternalURLNewWindow = 8,

        [Description("External URL")]
        ExternalURL = 9,

        [Description("Blog Category")]
        Blog = 10,

        [Description("News Category")]
        News = 11
    }
}
