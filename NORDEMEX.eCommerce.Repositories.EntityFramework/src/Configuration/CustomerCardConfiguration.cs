/*
 * Maps CustomerCard to the CustomerCards table, keyed by Id.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CustomerCardConfiguration : EntityTypeConfiguration<CustomerCard>
    {
        public CustomerCardConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            // Only the key gets an explicit column name. The card columns below keep their
            // conventional names, matching their property names.
            this.Property(x => x.Id).HasColumnName("CustomerCardId");
            Property(x => x.CardType);
            Property(x => x.Token);
            Property(x => x.UserId);
            Property(x => x.Last4digits);

            ToTable("CustomerCards");
        }
    }
}
