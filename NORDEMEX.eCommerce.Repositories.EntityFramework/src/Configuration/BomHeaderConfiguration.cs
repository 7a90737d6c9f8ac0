/*
 * Maps BomHeader to Bom_Header and makes it the required parent of both its builds and its
 * components, each joined through BomFPId.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class BomHeaderConfiguration : EntityTypeConfiguration<BomHeader>
    {
        public BomHeaderConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            
            // Id is stored as BomFPId, the same column name the child entities use for their
            // foreign key, so the join columns match by name.
            Property(x => x.Id).HasColumnName("BomFPId");

            Property(x => x.ASLCode).IsUnicode(false);
            Property(x => x.ALAAccount).IsUnicode(false);
            Property(x => x.ABHReference).IsUnicode(false);
            Property(x => x.ABHDateCreated);
            Property(x => x.ABHDrawingRef).IsUnicode(false);
            Property(x => x.ABHVersionNumber).IsUnicode(false);
            Property(x => x.ABHVersionDate);
            Property(x => x.ABHAssignSales).IsUnicode(false);
            Property(x => x.ABHAssignCosts).IsUnicode(false);
            Property(x => x.ABHAllowAdditions).IsUnicode(false);
            Property(x => x.DateTimeStamp);
        
            // Table & Column Mappings
            ToTable("Bom_Header");

            // Relationships 
            HasMany(x => x.BomBuilds).WithRequired(x => x.BomHeader).HasForeignKey(x => x.BomFPId);
            // WithRequired makes BomFPId non-nullable on components, so a component cannot be
            // saved without a header to point at.
            HasMany(x => x.BomComponents).WithRequired(x => x.BomHeader).HasForeignKey(x => x.BomFPId);
        }
	}
}
