namespace NORDEMEX.eCommerce.Domain.Consts
{
    /// <summary>
    /// These are the different used product types:
    /// </summary>
    public static class ProductType
    {
        /// <summary>
        /// Non-configurable products, which are standard line items.
        /// </summary>
        public const string Normal = "N";
        /// <summary>
        /// Products that have other products associated to them. A number of options can then be chosen from which contribute to the cost.
        /// The parent product, of type 'Kit' has zero cost.
        /// </summary>
        public const string Kit = "K";
        /// <summary>
        /// Component parts that can be chosen to configure a kit.The component's cost contributes to the overall price of the kit.
        /// </summary>
        public const string ProductBuildOption = "O";

        /// <summary>
        /// Products that can be selected from the range page,and used to demonstrate the Designer packs on the website.
        /// </summary>
        public const string DesignerValuePack = "D";

        /// <summary>
        /// Component products.
        /// </summary>
        public const string Component = "C";

        /// <summary>
        /// Main product. It can be a Kit (or Def product type).
        /// </summary>
        public const string MainConfiguration = "M";

        /// <summary>
        /// Gets the description by.
        /// </summary>
        /// <param name="productType">Type of the product.</param>
        /// <returns></returns>
        public static string GetDescription(this string productType)
        {
            // Matching is exact and case-sensitive, so "n" falls through to the default. The case
            // labels repeat the literal codes rather than the constants above. Changing a constant
            // means changing its case too, or that type will show the default text.
            switch (productType)
            {
                case "N":
                    return "Normal";
                case "K":
                    return "Kit";
                case "O":
                    return "Product Build Option";
                case "D":
                    return "Designer Value Pack";
                case "C":
                    return "Component";
                case "M":
                    return "Main Configuration";
                // This branch is reached for any unlisted code, an empty string, or null. A null
                // string in a switch matches no case, so null returns this text rather than
                // throwing.
                default:
                    return "No Product Type assigned!";
            }
        }
    }

}
