/*
 * Maps SEODetails to the SEODetails table, keyed by Id stored as SEODetailId.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SEODetailsConfiguration : EntityTypeConfiguration<SEODetails>
    {
        public SEODetailsConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            //Table & Column Mappings
            Property(x => x.Id).HasColumnName("SEODetailId");

            // All four string properties are non-Unicode columns, so title and meta text with
            // characters outside the column's code page cannot round-trip.
            Property(x => x.SEOType).IsUnicode(false);
            // EntityId is the foreign key that WebContentConfiguration uses for WebContent's
            // optional SEODetails collection.
            Property(x => x.EntityId);
            Property(x => x.SEOTitle).IsUnicode(false);
            Property(x => x.MetaKeyword).IsUnicode(false);
            Property(x => x.MetaDescription).IsUnicode(false);

            ToTable("SEODetails");
        }
    }
}
