/*
 * Maps CustomFieldValidation to the CustomField_Validations table, keyed by Id in the
 * CustomFieldValidationId column.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CustomFieldValidationConfiguration : EntityTypeConfiguration<CustomFieldValidation>
    {
        public CustomFieldValidationConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("CustomFieldValidationId");
            Property(x => x.CoreTableName);
            // EntityId and EntityType are plain scalar columns, and this class configures no
            // relationship for them.
            Property(x => x.EntityId);
            Property(x => x.EntityType);
            Property(x => x.DateTimeStamp);
            ToTable("CustomField_Validations");

            #endregion Table & Column Mappings
        }
    }
}
