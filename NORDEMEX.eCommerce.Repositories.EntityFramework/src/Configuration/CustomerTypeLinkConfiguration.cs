/*
 * Stores CustomerTypeLink in the Customer_Type_Link table, with its key in the CustomerTypeLinkId
 * column; the foreign key to CustomerType is configured from the CustomerType side.
 */
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class CustomerTypeLinkConfiguration : EntityTypeConfiguration<CustomerTypeLink>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerTypeLinkConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("CustomerTypeLinkId");
            // CustomerTypeId is the required foreign key of the relationship declared in
            // CustomerTypeConfiguration; CustomerId is given no relationship here.
            this.Property(x => x.CustomerTypeId);
            this.Property(x => x.CustomerId);
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Customer_Type_Link");

        }
    }
}
