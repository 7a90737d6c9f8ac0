/*
 * Maps Languages onto the Languages table and relates each language to its descriptions. The
 * relationship is optional, so LanguageDescription.LanguageId may be null and a description can
 * exist without a language.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class LanguageConfiguration : EntityTypeConfiguration<Languages>
    {
        #region Constructors

        public LanguageConfiguration()
        {
            // Primary key
            HasKey(x => x.Id);
            // The key property Id is stored in the LanguageId column.
            Property(x => x.Id).HasColumnName("LanguageId");

            Property(x => x.LanguageISOCode);
            Property(x => x.Language);
            Property(x => x.Supported);
            Property(x => x.MediaId);
            Property(x => x.DateTimeStamp);

            // Table & Column Mappings
            ToTable("Languages");

            // Relationships
            HasMany(x => x.LanguageDescription).WithOptional(x => x.Languages).HasForeignKey(x => x.LanguageId);
        }

        #endregion
    }
}
