/*
 * Maps the AsSysDataTransferIn entity for Entity Framework 6 onto a table of the same name, keyed
 * by the ASDKeyId column.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AsSysDataTransferInConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<AsSysDataTransferIn>
    {
        public AsSysDataTransferInConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("ASDKeyId");
            // Non-Unicode plus fixed-length maps to a char column, so stored values come back
            // space-padded to the full column width.
            Property(x => x.ASDMethod).IsUnicode(false).IsFixedLength();
            Property(x => x.ASDType).IsUnicode(false).IsFixedLength();
            Property(x => x.ASDData).IsUnicode(false);
            Property(x => x.ASDDateTime);
            Property(x => x.ASDStatus).IsUnicode(false).IsFixedLength();
            ToTable(nameof(AsSysDataTransferIn));

        }
    }
}
