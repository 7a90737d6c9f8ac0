using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// FilterType.FilterSearchMethod values. 0 marks the filters read from the product's own
    /// filter fields; the others are filled from the product's brand, group, price and so on.
    /// Colour (6), Configuration (7) and Size (8) are the values the migrations insert; 1, 2, 4
    /// and 5 are the kinds of ProductSave's group filters, so Brand, Price, Group and Sub Group
    /// take the numbers after 8.
    /// </summary>
    public enum FilterSearchMethod
    {
        [Description("Product Filter")]
        ProductFilter = 0,

        [Description("Brand")]
        Brand = 9,

        [Description("Price")]
        Price = 10,

        [Description("Group")]
        Group = 11,

        [Description("Sub Group")]
        SubGroup = 12,

        [Description("Colour")]
        Colour = 6,

        [Description("Configuration")]
        Configuration = 7,

        [Description("Size")]
        Size = 8
    }
}
