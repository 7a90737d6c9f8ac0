/*
 * Tells Entity Framework how FormFieldValuesTable rows map onto dbo.form_field_values, with Id as
 * the key in the ID column and the other columns named after their properties.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FormFieldValuesTableConfiguration : EntityTypeConfiguration<FormFieldValuesTable>
    {
        #region Constructors

        public FormFieldValuesTableConfiguration()
        {
            // Primary key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("ID");


            // FieldId gets its required link to a field from FormFieldsTableConfiguration.
            Property(x => x.FieldId);
            Property(x => x.EntryId);
            Property(x => x.Value);
            Property(x => x.DateAdded);
            // Table & Column Mappings
            ToTable("dbo.form_field_values");
        }
        #endregion
    }
}
