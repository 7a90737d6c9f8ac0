/*
 * Repository for AsSysDataTransferOutCopy entities; it declares nothing beyond a constructor that
 * hands the IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class AsSysDataTransferOutCopyRepository : GenericRepository<AsSysDataTransferOutCopy>,
		IAsSysDataTransferOutCopyRepository
    {
		public AsSysDataTransferOutCopyRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
