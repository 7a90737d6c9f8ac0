/*
 * Maps the form-to-field link rows onto dbo.form_form_fields. FormTableConfiguration and
 * FormFieldsTableConfiguration each own one required side, which joins forms and fields
 * many-to-many.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FormFormFieldsTableConfiguration : EntityTypeConfiguration<FormFormFieldsTable>
    {
        #region Constructors

        public FormFormFieldsTableConfiguration()
        {
            // Primary key
            HasKey(x => x.Id);
            // Unlike the sibling tables, the key column here is named Id rather than ID.
            Property(x => x.Id).HasColumnName("Id");


            Property(x => x.formId);
            Property(x => x.fieldId);
            // Table & Column Mappings
            ToTable("dbo.form_form_fields");


        }
        #endregion
    }
}
