/*
 * The names are lowercase, so ToString gives lowercase text; values run 1 to 5.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum UrlLookupEntityName
    {
        typeofgood = 1,
        group = 2,
        subgroup = 3,
        product = 4,
        brand = 5
    };
}
