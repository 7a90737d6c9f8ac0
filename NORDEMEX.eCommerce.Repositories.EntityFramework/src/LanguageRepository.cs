/*
 * Repository for Languages entities with no members of its own; the constructor passes the
 * IODSDbContext it receives to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class LanguageRepository:GenericRepository<Languages>,ILanguageRepository
    {
        public LanguageRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
