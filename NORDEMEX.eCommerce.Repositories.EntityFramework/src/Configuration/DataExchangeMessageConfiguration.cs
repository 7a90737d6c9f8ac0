/*
 * Maps DataExchangeMessage onto dbo.Data_Exchange_Message. The Id is stored in the MessageId
 * column, and no relationships are configured here.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DataExchangeMessageConfiguration : EntityTypeConfiguration<DataExchangeMessage>
    {
        public DataExchangeMessageConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("MessageId");
            Property(x => x.RequestMessage);
            Property(x => x.RequestMessage);
            Property(x => x.DataExchangeId);

            ToTable("dbo.Data_Exchange_Message");
        }
    }
}
