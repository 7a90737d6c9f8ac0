/*
 * Maps DataExchange to Data_Exchange and links it to its audit and message rows, each of which
 * must reference a parent through DataExchangeId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DataExchangeConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<DataExchange>
    {
        public DataExchangeConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("DataExchangeId");
            Property(x => x.ServiceConfigurationId);
            Property(x => x.Added);
            Property(x => x.Updated);
            Property(x => x.Deleted);
            Property(x => x.Failed);
            Property(x => x.OrderId);
            Property(x => x.Status);
            Property(x => x.FailedAttempts);
            Property(x => x.LastUpdateTimeStamp);
            Property(x => x.SkuCode);
            Property(x => x.DateTimeStamp);
            ToTable("Data_Exchange");

            // Cascade delete is turned off for audits, so a DataExchange that still has audit rows
            // cannot be deleted until those rows are removed.
            this.HasMany(x => x.DataExchangeAudits).WithRequired(x => x.DataExchange).HasForeignKey(x => x.DataExchangeId).WillCascadeOnDelete(false);
            // Messages get EF's default for a required relationship, which is cascade delete under
            // the default conventions.
            this.HasMany(x => x.DataExchangeMessages).WithRequired(x => x.DataExchange).HasForeignKey(x => x.DataExchangeId);
        }
    }
}
