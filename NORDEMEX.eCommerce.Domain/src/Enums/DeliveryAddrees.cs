
/*
 * Four address kinds, implicitly numbered 0 to 3, so Shipping is the default.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum DeliveryAddrees
    {
        Shipping,

        Billing,

        Collection,

        Alternative
    }
}
