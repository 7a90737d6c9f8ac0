/*
 * Configures BomBuild for Entity Framework 6 with key column BomBuildId, its text properties as
 * non-Unicode varchar, and the table Bom_Build, whose name differs from the class name.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class BomBuildConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<BomBuild>
    {
        public BomBuildConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("BomBuildId");
            Property(x => x.ABBUniqueId).IsUnicode(false);
            Property(x => x.BomFPId);
            Property(x => x.BomCompId);
            Property(x => x.ASLCodeFP).IsUnicode(false);
            Property(x => x.ALAAccountFP).IsUnicode(false);
            Property(x => x.ASLCodeComp).IsUnicode(false);
            Property(x => x.ALAAccountComp).IsUnicode(false);
            Property(x => x.ABBLevel);
            Property(x => x.ABBItemNo);
            Property(x => x.ABBKey).IsUnicode(false);
            // decimal(28,4) keeps four decimal places and up to 24 integer digits, so a quantity
            // of 2.5 is stored as 2.5000.
            Property(x => x.ABBQtyRequired).HasPrecision(28, 4);
            Property(x => x.ABBSubAssembly).IsUnicode(false);
            Property(x => x.ADTType).IsUnicode(false);
            Property(x => x.ABBAddToOrder).IsUnicode(false);
            Property(x => x.ABCDescription).IsUnicode(false);
            Property(x => x.ABCSequence);

            // An explicit table name is required here because the underscored name does not match
            // the class name that EF would otherwise use.
            ToTable("Bom_Build");
        }
    }
}
