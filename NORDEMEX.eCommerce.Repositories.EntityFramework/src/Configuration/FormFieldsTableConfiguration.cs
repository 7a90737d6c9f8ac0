/*
 * Maps FormFieldsTable onto dbo.form_fields and declares the three one-to-many relationships that
 * hang off a field. Scalar columns keep their property names, and only the key is renamed to ID.
 * Each child's foreign key is required, so a value row, a form link row or a builder map row
 * cannot exist without its field.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FormFieldsTableConfiguration : EntityTypeConfiguration<FormFieldsTable>
    {
        #region Constructors

        public FormFieldsTableConfiguration()
        {
            // Primary key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("ID");

            Property(x => x.Label);
            Property(x => x.Text);
            Property(x => x.FieldType);
            Property(x => x.IsRequired);
            Property(x => x.MaxChars);
            Property(x => x.HoverText);
            Property(x => x.Hint);
            Property(x => x.SubLabel);
            Property(x => x.Size);
            Property(x => x.SelectedOption);
            Property(x => x.Columns);
            Property(x => x.Rows);
            Property(x => x.Options);
            Property(x => x.Validation);
            Property(x => x.DomId);
            Property(x => x.Order);
            Property(x => x.MinimumAge);
            Property(x => x.MaximumAge);
            Property(x => x.HelpText);
            Property(x => x.DateAdded);
            Property(x => x.MaxFilesizeInKb);
            Property(x => x.ValidFileExtensions);
            Property(x => x.MinFilesizeInKb);
            // Table & Column Mappings
            ToTable("dbo.form_fields");
            // Value rows point back through FieldId, the same plain property mapped in
            // FormFieldValuesTableConfiguration.
            this.HasMany(x => x.FormFieldValuesTables).WithRequired(x => x.FormFieldsTable).HasForeignKey(x => x.FieldId);
            // The link table's key property is the lower-case fieldId, so the lambda must name
            // that exact member.
            this.HasMany(x => x.FormFormFieldsTables).WithRequired(x => x.FormFieldsTable).HasForeignKey(x => x.fieldId);
            this.HasMany(x => x.FormBuilderTableMaps).WithRequired(x => x.FormFieldsTable).HasForeignKey(x => x.FieldId);
        }

        #endregion
    }
}
