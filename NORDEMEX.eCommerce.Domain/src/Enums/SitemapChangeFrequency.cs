/*
 * Sitemap changefreq values from Always to Never, implicitly numbered 0 to 6.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum SitemapChangeFrequency
    {
        Always,

        Hourly,

        Daily,

        Weekly,

        Monthly,

        Yearly,

        Never
    };
}
