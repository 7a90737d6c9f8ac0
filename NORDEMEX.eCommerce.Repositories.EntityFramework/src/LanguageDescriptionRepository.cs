/*
 * Repository for LanguageDescription entities that declares no members of its own, so all of its
 * behaviour comes from the GenericRepository base that receives the IODSDbContext.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class LanguageDescriptionRepository : GenericRepository<LanguageDescription>, ILanguageDescriptionRepository
    {
        public LanguageDescriptionRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
