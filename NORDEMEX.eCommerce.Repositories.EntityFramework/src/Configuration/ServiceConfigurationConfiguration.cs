/*
 * Maps ServiceConfiguration to the Service_Configuration table, keyed by Id in a
 * ServiceConfigurationId column, and links it one-to-many to its DataExchanges. Scalar properties
 * keep convention names, and the two name strings are stored as non-Unicode text.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ServiceConfigurationConfiguration : EntityTypeConfiguration<ServiceConfiguration>
    {
        public ServiceConfigurationConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            // Table & Column Mappings
            Property(x => x.Id).HasColumnName("ServiceConfigurationId");

            Property(x => x.ServiceType).IsUnicode(false);
            Property(x => x.ServiceName).IsUnicode(false);
            Property(x => x.Enabled);
            Property(x => x.PurgeNoOfDays);
            Property(x => x.UpdateDateTimeOnFailure);
            Property(x => x.DateTimeStamp);
            Property(x => x.UpdateDateTimeOnFailure);
            Property(x => x.LatestServiceUpdateDateTimeStamp);
            Property(x => x.LoggingEnabled);
            Property(x => x.IntervalMinutes);

            ToTable("Service_Configuration");
            // Each DataExchange must reference a ServiceConfiguration through
            // ServiceConfigurationId. Cascade delete is turned off, so deleting a
            // ServiceConfiguration that still has DataExchange rows is rejected rather than
            // removing them.
            HasMany(x => x.DataExchanges).WithRequired(x => x.ServiceConfiguration).HasForeignKey(x => x.ServiceConfigurationId).WillCascadeOnDelete(false);
        }
    }
}
