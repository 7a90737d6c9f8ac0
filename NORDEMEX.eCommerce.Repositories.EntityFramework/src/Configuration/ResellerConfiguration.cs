/*
 * Maps Reseller to the Resellers table, keyed by ResellerId. It holds the reseller's contact
 * details along with an account id and a media id.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ResellerConfiguration : EntityTypeConfiguration<Reseller>
    {
        public ResellerConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            this.Property(x => x.Id)
                .HasColumnName("ResellerId");
            // The contact columns use conventional names and settings, with no length, Unicode or
            // nullability rules added.
            Property(x => x.URL);
            Property(x => x.Email);
            Property(x => x.PhoneNumber);
            Property(x => x.Region);
            // MediaId and AccountId are stored as plain values. No relationship is configured for
            // them here.
            Property(x => x.MediaId);
            Property(x => x.AccountId);
            Property(x => x.DateTimeStamp);

            ToTable("Resellers");
        }
    }
}
