/*
 * Maps RedirectUrl to the Redirect_Url table and makes it the principal of a required one-to-many
 * link to search synonyms.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class RedirectUrlConfiguration : EntityTypeConfiguration<RedirectUrl>
    {
        public RedirectUrlConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("Id");
            // EntityName, NewUrl and OldUrl are non-Unicode varchar columns.
            this.Property(x => x.EntityName).IsUnicode(false);
            this.Property(x => x.EntityId);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.IsActive);
            this.Property(x => x.NewUrl).IsUnicode(false);
            this.Property(x => x.OldUrl).IsUnicode(false);
            this.Property(x => x.UrlTypeId);
            this.Property(x => x.DateTimeStamp);
            this.ToTable("Redirect_Url");
            // Every search synonym must reference a redirect through RedirectUrlId, and by default
            // convention deleting a redirect cascades to its synonyms.
            this.HasMany(x => x.SearchSynonyms).WithRequired(x => x.RedirectUrl).HasForeignKey(x => x.RedirectUrlId);
        }
    }
}
