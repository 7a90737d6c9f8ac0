/*
 * Maps Note onto the Notes table, with the Id stored in NoteId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class NoteConfiguration : EntityTypeConfiguration<Note>
    {
        public NoteConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("NoteId");
            Property(x => x.IdentityType);
            Property(x => x.NoteType);
            // IdentityID is also the foreign key that AccountConfiguration uses to join notes to
            // accounts.
            Property(x => x.IdentityID);
            Property(x => x.NoteText);
            Property(x => x.DateTimeStamp);

            ToTable("Notes");
        }
    }
}
