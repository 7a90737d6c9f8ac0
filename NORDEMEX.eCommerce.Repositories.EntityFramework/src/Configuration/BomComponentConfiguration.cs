/*
 * Maps BomComponent to the Bom_Components table and links each component to the builds that refer
 * to it. Text columns are declared non-Unicode and decimal columns get explicit precision. The
 * link to the parent header uses BomFPId and is configured in the header's class.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class BomComponentConfiguration : EntityTypeConfiguration<BomComponent>
    {
        public BomComponentConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // The entity keeps the generic name Id, but the column is BomCompId, the same name
            // BomBuild uses as its foreign key in the relationship below.
            Property(x => x.Id).HasColumnName("BomCompId");

            // BomFPId is the foreign key to Bom_Header. Its relationship is declared in
            // BomHeaderConfiguration, so here it is only listed.
            Property(x => x.BomFPId);
            Property(x => x.ASLCode).IsUnicode(false);
            Property(x => x.ALAAccount).IsUnicode(false);
            Property(x => x.ASLCodeComp).IsUnicode(false);
            Property(x => x.ALAAccountComp).IsUnicode(false);
            Property(x => x.ABCDescription).IsUnicode(false);
            Property(x => x.ABCSequence);
            Property(x => x.ABCGroup).IsUnicode(false);
            Property(x => x.ABCGroupType).IsUnicode(false);
            Property(x => x.ABCDefaultChoice).IsUnicode(false);
            Property(x => x.ABCMandatory).IsUnicode(false);
            Property(x => x.ABCType).IsUnicode(false);
            Property(x => x.ABCMethod).IsUnicode(false);
            // Precision 28 with scale 4 allows 24 digits before the point and 4 after, so 12.34567
            // cannot be stored exactly. ABCValue below keeps only 2 decimals.
            Property(x => x.ABCQuantity).HasPrecision(28, 4);
            Property(x => x.ABCUnit).IsUnicode(false);
            Property(x => x.ABCPerQuantity).HasPrecision(28, 4);
            Property(x => x.ABCPerUnit).IsUnicode(false);
            Property(x => x.ABCValue).HasPrecision(28, 2);
            Property(x => x.ABCValueUnit).IsUnicode(false);
            Property(x => x.ABCDebitCredit).IsUnicode(false);
            Property(x => x.ABCVisibility).IsUnicode(false);
            Property(x => x.ABCExpGLLedger).IsUnicode(false);
            Property(x => x.ABCExpGLAccount).IsUnicode(false);
            Property(x => x.ABCContraGLLedger).IsUnicode(false);
            Property(x => x.ABCContraGLAccount).IsUnicode(false);
            Property(x => x.ABCShipWithout).IsUnicode(false);
            Property(x => x.ABCExpSign).IsUnicode(false);
            Property(x => x.ABCContraSign).IsUnicode(false);
            Property(x => x.ASCCurrCode).IsUnicode(false);
            Property(x => x.ABCSalesGLLedger).IsUnicode(false);
            Property(x => x.ABCSalesGLAccount).IsUnicode(false);
            // Property calls with no chained facet add nothing beyond EF's conventions. They only
            // make the mapped column list explicit.
            Property(x => x.DateTimeStamp);
        
            // Table & Column Mappings
            ToTable("Bom_Components");

            // Relationships 
            HasMany(x => x.BomBuilds).WithRequired(x => x.BomComponent).HasForeignKey(x => x.BomCompId);
        }
	}
}
