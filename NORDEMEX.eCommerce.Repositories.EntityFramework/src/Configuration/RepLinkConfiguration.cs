/*
 * Maps the RepLink entity onto the Rep_link table, keyed by Id, which is stored in the RepLinkId
 * column.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Domain.Entities;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class RepLinkConfiguration : EntityTypeConfiguration<RepLink>
    {

        public RepLinkConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("RepLinkId");
            // UserId and DictionaryLookUpId keep their default mappings. No relationship is
            // configured, so EF does not check them against any other table.
            this.Property(x => x.UserId);
            this.Property(x => x.DictionaryLookUpId);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Rep_link");

        }

    }
}
