/*
 * Maps ResellerAddress to the Reseller_Address table, keyed by ResellerAddressId. It acts as a
 * link row between an account and an address.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ResellerAddressConfiguration : EntityTypeConfiguration<ResellerAddress>
    {
        public ResellerAddressConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            this.Property(x => x.Id)
                .HasColumnName("ResellerAddressId");
            
            // AccountId and AddressId are plain columns. This mapping declares no relationship,
            // navigation or foreign key constraint for them.
            Property(x => x.AccountId);
            Property(x => x.AddressId);
            Property(x => x.DateTimeStamp);

            ToTable("Reseller_Address");

             
        }
    }
}
