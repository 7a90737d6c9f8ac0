/*
 * Maps AbandonEmailHistory to dbo.Abandon_Email_History, where each row holds an OrderId, a
 * Status, a Message and a DateTimeStamp under the key Id.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AbandonEmailHistoryConfiguration : EntityTypeConfiguration<AbandonEmailHistory>
    {
        public AbandonEmailHistoryConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            // Queries and inserts that use Id are translated to the AbandonHistoryId column.
            Property(x => x.Id).HasColumnName("AbandonHistoryId");
            Property(x => x.OrderId);
            Property(x => x.Status);
            Property(x => x.Message);
            Property(x => x.DateTimeStamp);
            ToTable("dbo.Abandon_Email_History");

            #endregion Table & Column Mappings
        }
    }
}
