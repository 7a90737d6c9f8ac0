/*
 * Maps the APITraffic entity onto the API_Traffic table; the mapping takes effect once an instance
 * is added to an Entity Framework model's configurations.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class APITrafficConfiguration : EntityTypeConfiguration<APITraffic>
    {
        public APITrafficConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            // Id is the primary key and is read and written through the APITrafficId column. The
            // other properties keep their own names as column names by convention.
            Property(x => x.Id).HasColumnName("APITrafficId");
            Property(x => x.UserId);
            Property(x => x.MessageType);
            Property(x => x.Status);
            Property(x => x.RequestMessage);
            Property(x => x.ResponseMessage);
            Property(x => x.DateTimeStamp);
            ToTable("API_Traffic");

            #endregion Table & Column Mappings
        }
    }
}
