/*
 * Configures the CollectionRequest entity for Entity Framework 6, mapping it to the
 * Collection_Request table with CollectionId as the key column. Every text property is marked
 * non-Unicode, so customer, collection-address and product details are stored as varchar.
 * Properties without an IsUnicode call, such as RequestDate, keep EF's default mapping for their
 * type.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CollectionRequestConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<CollectionRequest>
    {
        public CollectionRequestConfiguration()
        {
            HasKey(x => x.Id);
            // The key property is Id in code but CollectionId in the database, so raw SQL against
            // this table must use the column name.
            Property(x => x.Id).HasColumnName("CollectionId");
            Property(x => x.RequestDate);
            // Non-Unicode columns can only hold characters from the database code page, so names
            // or addresses with other characters may be replaced when saved.
            Property(x => x.CustomerName).IsUnicode(false);
            Property(x => x.CustomerAddress1).IsUnicode(false);
            Property(x => x.CustomerAddress2).IsUnicode(false);
            Property(x => x.CustomerAddress3).IsUnicode(false);
            Property(x => x.CustomerTown).IsUnicode(false);
            Property(x => x.CustomerCounty).IsUnicode(false);
            Property(x => x.CustomerPostCode).IsUnicode(false);
            Property(x => x.CustomerTelephone).IsUnicode(false);
            Property(x => x.CustomerEmail).IsUnicode(false);
            Property(x => x.CustomerAccountNumber).IsUnicode(false);
            Property(x => x.CollectionAddress1).IsUnicode(false);
            Property(x => x.CollectionAddress2).IsUnicode(false);
            Property(x => x.CollectionAddress3).IsUnicode(false);
            Property(x => x.CollectionTown).IsUnicode(false);
            Property(x => x.CollectionCounty).IsUnicode(false);
            Property(x => x.CollectionPostCode).IsUnicode(false);
            Property(x => x.Manufacturer).IsUnicode(false);
            Property(x => x.ModelNumber).IsUnicode(false);
            Property(x => x.SerialNumber).IsUnicode(false);
            Property(x => x.SwiftInvoiceDespatchNumber).IsUnicode(false);
            Property(x => x.OriginalDeliveryDate);
            Property(x => x.ReasonForRequest).IsUnicode(false);
            Property(x => x.ReplacementDetails).IsUnicode(false);
            Property(x => x.UpliftCode).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            ToTable("Collection_Request");
        }
    }
}
