/*
 * Repository for AsSysDataTransferOut entities; all behaviour is inherited from GenericRepository,
 * which receives the IODSDbContext passed in here.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class AsSysDataTransferOutRepository : GenericRepository<AsSysDataTransferOut>,
       IAsSysDataTransferOutRepository
    {
        public AsSysDataTransferOutRepository(IODSDbContext context)
             : base(context)
        {

        }
    }
}
