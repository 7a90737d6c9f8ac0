/*
 * Maps the AbandonEmail entity to the Abandon_Email table in the dbo schema, with the key Id
 * stored as AbandonId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AbandonEmailConfiguration : EntityTypeConfiguration<AbandonEmail>
    {
        public AbandonEmailConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("AbandonId");
            Property(x => x.SendTime);
            Property(x => x.UserType);
            Property(x => x.Reminder);
            Property(x => x.EmailTemplateId);
            Property(x => x.Subject);
            Property(x => x.DateTimeStamp);
            // Entity Framework reads the part before the dot as the schema, so this names table
            // Abandon_Email in schema dbo, not a table with a dot in its name.
            ToTable("dbo.Abandon_Email");

            #endregion Table & Column Mappings
        }
    }
}
