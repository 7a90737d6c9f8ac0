/*
 * Maps SearchSynonym to the Search_Synonym table with its key in Synonym_Id; the link to
 * RedirectUrl is declared from the redirect side, so RedirectUrlId needs no relationship call
 * here.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SearchSynonymConfiguration : EntityTypeConfiguration<SearchSynonym>
    {
        public SearchSynonymConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("Synonym_Id");
            // SearchTerm is stored as non-Unicode varchar.
            this.Property(x => x.SearchTerm).IsUnicode(false);
            this.Property(x => x.RedirectUrlId);
            this.Property(x => x.ResultsCount);
            this.Property(x => x.IsActive);
            this.Property(x => x.UsageCount);
            this.Property(x => x.DateTimeStamp);
            this.ToTable("Search_Synonym");
        }
    }
}
