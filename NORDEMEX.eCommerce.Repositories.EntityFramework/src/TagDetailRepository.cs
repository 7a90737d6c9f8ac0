/*
 * Ties the generic repository base to TagDetail entities over the given IODSDbContext, exposed as
 * ITagDetailRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class TagDetailRepository : GenericRepository<TagDetail>, ITagDetailRepository
    {
        public TagDetailRepository(IODSDbContext contex)
            : base(contex)
        {
        }
    }
}
