/*
 * Maps LanguageDescription onto the LanguageDescription table. Its link to Languages is configured
 * from the other side in LanguageConfiguration, so nothing here declares relationships.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    internal class LanguageDescriptionConfiguration : EntityTypeConfiguration<LanguageDescription>
    {
        #region Constructors

        public LanguageDescriptionConfiguration()
        {
            // Primary key
            HasKey(x => x.Id);
            // The key column is LanguageDescriptionId, while LanguageId below is a separate
            // foreign key to a language.
            Property(x => x.Id).HasColumnName("LanguageDescriptionId");

            Property(x => x.LanguageId);
            Property(x => x.LookupType);
            Property(x => x.DescriptionType);
            Property(x => x.EntityId);
            Property(x => x.Description);
            Property(x => x.DateTimeStamp);
            Property(x => x.Name);
            Property(x => x.ShortDescription);
            
            // Table & Column Mappings
            ToTable("LanguageDescription");

        }

        #endregion
    }
}
