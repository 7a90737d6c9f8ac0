/*
 * Lowercase string keys for five entity types: brand, type of good, group, subgroup and product.
 */
namespace NORDEMEX.eCommerce.CustomFields.Consts
{
    public static class CustomFieldValidationEntityType
    {
        public const string Brand = "brand";
        public const string TypeOfGood = "typeofgood";
        public const string Group = "group";
        public const string SubGroup = "subgroup";
        public const string Product = "product";
    }
}
