/*
 * Maps StoreCredit entries to the StoreCredit table, keyed by Id stored as CreditId. OrderId and
 * UserId are mapped as plain scalar columns, with no relationship declared in this class.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class StoreCreditConfiguration : EntityTypeConfiguration<StoreCredit>
    {
        public StoreCreditConfiguration()
        {
            //primary keys
            HasKey(x => x.Id);

            //Table & Column Mappings
            Property(x => x.Id).HasColumnName("CreditId");
            // TransactionType and Note are non-Unicode text columns, so characters outside the
            // column's code page are not preserved.
            Property(x => x.TransactionType).IsUnicode(false);
            Property(x => x.Amount);
            Property(x => x.CreditBalance);
            Property(x => x.Note).IsUnicode(false);
            Property(x => x.OrderId);
            Property(x => x.UserId);
            Property(x => x.DateTimeStamp);
            ToTable("StoreCredit");

        }
    }
}
