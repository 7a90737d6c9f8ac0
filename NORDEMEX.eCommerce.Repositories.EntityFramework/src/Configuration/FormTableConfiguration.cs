/*
 * Maps FormTable onto dbo.form, renaming only the key column to ID, and gives each form a
 * collection of link rows to its fields.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class FormTableConfiguration : EntityTypeConfiguration<FormTable>
    {
        #region Constructors

        public FormTableConfiguration()
        {
            // Primary key
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("ID");


            Property(x => x.Title);
            Property(x => x.Slug);
            Property(x => x.Status);
            Property(x => x.ConfirmationMessage);

            Property(x => x.DateAdded);
            Property(x => x.Theme);
            Property(x => x.NotificationEmail);
            // Table & Column Mappings
            ToTable("dbo.form");
            // Each FormFormFieldsTable must have a form, reached through its FormTables navigation
            // and the lower-case formId key.
            this.HasMany(x => x.FormFormFieldsTables).WithRequired(x => x.FormTables).HasForeignKey(x => x.formId);

        }
        #endregion
    }
}
