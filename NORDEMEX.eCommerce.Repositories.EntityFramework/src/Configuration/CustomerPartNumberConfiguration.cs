/*
 * Maps the CustomerPartNumber entity with Entity Framework's fluent configuration, keying it on Id
 * and storing it in the Customer_PartNumber table.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CustomerPartNumberConfiguration : EntityTypeConfiguration<CustomerPartNumber>
    {
        public CustomerPartNumberConfiguration()
        {
            HasKey(x => x.Id);
            // Only the key is renamed; every other property listed here maps to a column of the
            // same name.
            Property(x => x.Id).HasColumnName("CustomerPartNumberId");
            Property(x => x.AccountId);
            Property(x => x.ProductDetailId);
            Property(x => x.CustomerPartNo);
            Property(x => x.DateTimeStamp);
            ToTable("Customer_PartNumber");            
        }
    }
}
