/*
 * Maps Sitemap to the SiteMap table, with Id stored in a SiteMapId column.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SitemapConfiguration : EntityTypeConfiguration<Sitemap>
    {
        public SitemapConfiguration()
        {
            // Table & Column Mappings
            this.Property(x => x.Id).HasColumnName("SiteMapId");
            this.Property(x => x.WebPageType);
            this.Property(x => x.ChangeFrequency);
            this.Property(x => x.Priority);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("SiteMap");
        }
    }
}
