/*
 * Repository for Sitemap entities that only passes its IODSDbContext to the GenericRepository
 * base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SitemapRepository:GenericRepository<Sitemap>, ISitemapRepository
    {
        public SitemapRepository(IODSDbContext context) : base(context) { }
    }
}
