/*
 * Maps the DictionaryLookup entity onto the Dictionary_Lookup table for Entity Framework 6 Code
 * First. The constructor declares Id as the key, stores it in the DictionaryId column and makes
 * six string properties non-Unicode columns.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DictionaryLookupConfiguration : EntityTypeConfiguration<Domain.Entities.DictionaryLookup>
    {

        public DictionaryLookupConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("DictionaryId");

            // IsUnicode(false) makes each of these a varchar column instead of nvarchar, so text
            // with characters outside the column's code page can be lost on save.
            this.Property(x => x.DictionaryType)
                .IsUnicode(false);
            this.Property(x => x.DictionaryColumn1)
                .IsUnicode(false);
            this.Property(x => x.DictionaryColumn2)
                .IsUnicode(false);
            this.Property(x => x.DictionaryColumn3)
                .IsUnicode(false);
            this.Property(x => x.DictionaryColumn4)
                .IsUnicode(false);
            this.Property(x => x.DictionaryColumn5)
                .IsUnicode(false);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Dictionary_Lookup");

        }

    }
}
