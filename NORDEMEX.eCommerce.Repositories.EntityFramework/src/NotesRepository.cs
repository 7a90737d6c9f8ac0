/*
 * Repository for Note entities; only a constructor forwarding IODSDbContext to GenericRepository
 * is declared.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class NotesRepository : GenericRepository<Note>,
		INotesRepository
    {
		public NotesRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
