/*
 * Maps the ConfigurationHistory entity to the Configuration_History table, with its key stored in
 * the ConfigurationId column. It also declares two one-to-many links from a history row, to basket
 * lines and to order history line details. The rules are only recorded in the constructor and take
 * effect once the configuration is added to the model builder.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ConfigurationHistoryConfiguration : EntityTypeConfiguration<ConfigurationHistory>
    {
        public ConfigurationHistoryConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("ConfigurationId");
            Property(x => x.ConfigurationCode);
            Property(x => x.Price);
            Property(x => x.DateTimeStamp);
            Property(x => x.PriceListId);
            ToTable("Configuration_History");

            // WithOptional means a basket line or detail line may have no history row. So
            // ConfigurationHistoryId on those entities maps to a nullable foreign key.
            this.HasMany(x => x.UserOrderBasketLines)
                .WithOptional(uob => uob.ConfigurationHistory)
                .HasForeignKey(uob => uob.ConfigurationHistoryId);

            this.HasMany(x => x.UserOrderHistoryLineDetails)
                .WithOptional(uob => uob.ConfigurationHistory)
                .HasForeignKey(uob => uob.ConfigurationHistoryId);
        }
    }
}
