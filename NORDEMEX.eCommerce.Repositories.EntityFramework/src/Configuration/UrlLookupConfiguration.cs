/*
 * Maps UrlLookup to the Url_Lookup table, keyed by Id stored as UrlId, with convention names and
 * types for the other columns.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UrlLookupConfiguration : EntityTypeConfiguration<UrlLookup>
    {
        public UrlLookupConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            //Table & Column Mappings
            Property(x => x.Id).HasColumnName("UrlId");
            Property(x => x.BrandId);
            Property(x => x.GroupId);
            Property(x => x.SubGroupId);
            Property(x => x.TypeofGoodsId);
            Property(x => x.ProductDetailId);
            // TagMasterConfiguration makes EntityId a required foreign key to TagMaster, so every
            // UrlLookup row's EntityId must match an existing TagId.
            Property(x => x.EntityId);
            Property(x => x.EntityName);
            Property(x => x.Slug);
            Property(x => x.DateTimeStamp);
            Property(x => x.IsActive);
            ToTable("Url_Lookup");
        }
        }
}
