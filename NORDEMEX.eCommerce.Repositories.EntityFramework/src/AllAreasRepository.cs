/*
 * Repository for AllAreas entities, adding nothing beyond the GenericRepository members it
 * inherits and the context it forwards.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class AllAreasRepository : GenericRepository<AllAreas>,
       IAllAreasRepository
    {
        public AllAreasRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
