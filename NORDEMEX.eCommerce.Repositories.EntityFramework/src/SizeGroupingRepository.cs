/*
 * Repository for SizeGrouping entities with no members of its own; the constructor passes its
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class SizeGroupingRepository : GenericRepository<SizeGrouping>, ISizeGroupingRepository
    {
        public SizeGroupingRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
