/*
 * Maps the AsSysDataTransferOut entity to the table of the same name using Entity Framework's
 * fluent API, renames the key column and marks the text columns as non-Unicode.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AsSysDataTransferOutConfiguration : EntityTypeConfiguration<AsSysDataTransferOut>
    {
        public AsSysDataTransferOutConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("ASDKeyId");

            // Fixed-length non-Unicode columns return values padded with trailing spaces to the
            // column width, so compare them trimmed.
            Property(x => x.ASDMethod).IsFixedLength().IsUnicode(false);
            Property(x => x.ASDType).IsFixedLength().IsUnicode(false);
            Property(x => x.ASDData).IsUnicode(false);
            Property(x => x.ASDDateTime);
            Property(x => x.ASDStatus).IsFixedLength().IsUnicode(false);
            // Table & Column Mappings
            ToTable("AsSysDataTransferOut");
        }
	}
}
