/*
 * Maps AsSysDataTransferOutCopy to a same-named table, using the key rename and the char and
 * varchar column rules shared by the transfer configurations.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AsSysDataTransferOutCopyConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<AsSysDataTransferOutCopy>
    {
        public AsSysDataTransferOutCopyConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("ASDKeyId");
            Property(x => x.ASDMethod).IsUnicode(false).IsFixedLength();
            Property(x => x.ASDType).IsUnicode(false).IsFixedLength();
            // ASDData is non-Unicode but not fixed-length, so it maps to varchar and keeps its
            // exact length without padding.
            Property(x => x.ASDData).IsUnicode(false);
            Property(x => x.ASDDateTime);
            Property(x => x.ASDStatus).IsUnicode(false).IsFixedLength();
            ToTable(nameof(AsSysDataTransferOutCopy));

        }
    }
}
