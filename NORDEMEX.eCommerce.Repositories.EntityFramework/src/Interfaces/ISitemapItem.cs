/*
 * Describes a sitemap entry through read-only properties, where every property except Url is a
 * nullable value type that may be absent.
 */
using System;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface ISitemapItem
    {
        string Url { get; }
        DateTime? LastModified { get; }
        SitemapChangeFrequency? ChangeFrequency { get; }
        double? Priority { get; }
    }
}
