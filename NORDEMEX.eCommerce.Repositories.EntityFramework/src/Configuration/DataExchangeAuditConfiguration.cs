/*
 * Maps DataExchangeAudit to the Data_Exchange_Audit table, keyed by DataExchangeAuditId.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DataExchangeAuditConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<DataExchangeAudit>
    {
        public DataExchangeAuditConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("DataExchangeAuditId");
            // DataExchangeId is the foreign key that DataExchangeConfiguration binds to the
            // required parent DataExchange row.
            Property(x => x.DataExchangeId);
            Property(x => x.AuditMessage);
            Property(x => x.DateTimeStamp);
            ToTable("Data_Exchange_Audit");
        }
    }
}
