
/*
 * Two listing searches: by group (0, the default) or by string (1).
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum ListingPageType
    {
        SearchByGroup,

        SearchByString
    }
}
