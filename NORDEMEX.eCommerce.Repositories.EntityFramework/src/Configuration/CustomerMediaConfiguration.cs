/*
 * Maps CustomerMedia to the Customer_Media table, keyed by Id in the CustomerMediaId column.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CustomerMediaConfiguration : EntityTypeConfiguration<CustomerMedia>
    {
        public CustomerMediaConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("CustomerMediaId");
            Property(x => x.MediaId);
            // IsUnicode(false) makes FileName a non-Unicode varchar column instead of the default
            // nvarchar, so it can only hold characters the column's code page supports.
            Property(x => x.FileName)
                .IsUnicode(false);
            Property(x => x.ProductDetailId);
            Property(x => x.CustomerId);
            Property(x => x.DateTimeStamp);

            ToTable("Customer_Media");
                      
        }
    }
}
