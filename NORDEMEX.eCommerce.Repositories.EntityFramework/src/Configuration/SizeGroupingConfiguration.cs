/*
 * Maps SizeGrouping to the SizeGrouping table with key column SizeGroupingId.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SizeGroupingConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<SizeGrouping>
    {
        public SizeGroupingConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("SizeGroupingId");
            // The description is stored as non-Unicode varchar, while DateTimeStamp keeps EF's
            // default mapping for its type.
            Property(x => x.SizeGroupingDesc).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            ToTable("SizeGrouping");
        }
    }
}
