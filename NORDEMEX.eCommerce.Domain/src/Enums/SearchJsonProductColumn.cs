/*
 * Product columns a search matches, numbered 1 to 5. The members are not flags: 4 is not 1|2.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum SearchJsonProductColumn
    {
        ProductDetailCode = 1,

        ProductDetailName = 2,

        GtinNumber = 3,

        ProductDetailCodeAndProductDetailName = 4,

        AllThree = 5
    }
}
