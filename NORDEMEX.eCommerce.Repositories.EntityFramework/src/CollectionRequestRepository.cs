/*
 * Repository for CollectionRequest entities; nothing is declared beyond a constructor that passes
 * the IODSDbContext on to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class CollectionRequestRepository : GenericRepository<CollectionRequest>,
       ICollectionRequestRepository
    {
        public CollectionRequestRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
