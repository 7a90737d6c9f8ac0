
/*
 * What a rating or review targets: Product 0 or BlogNews 1.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum RatingReview
    {
        Product = 0,

        BlogNews = 1
    }
}
