/*
 * Ties the generic repository base to TagMaster entities over the given IODSDbContext, exposed as
 * ITagMasterRepository, adding nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class TagMasterRepository : GenericRepository<TagMaster>, ITagMasterRepository
    {
        public TagMasterRepository(IODSDbContext contex)
            : base(contex)
        {
        }
    }
}
