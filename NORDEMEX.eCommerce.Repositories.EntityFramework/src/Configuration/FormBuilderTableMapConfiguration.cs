/*
 * Maps FormBuilderTableMap to dbo.FormBuilderTableMap, keyed by FormBuilderTableMapId.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FormBuilderTableMapConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<FormBuilderTableMap>
    {
        public FormBuilderTableMapConfiguration()
        {
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("FormBuilderTableMapId");
            // These name columns have no IsUnicode call, so unlike the varchar columns of the
            // other configurations they keep EF's default Unicode nvarchar type.
            Property(x => x.FormBuilderFieldName);
            Property(x => x.NORDEMEXTableFiledName);
            Property(x => x.NORDEMEXTableName);
            ToTable("dbo.FormBuilderTableMap");
        }
    }
}
