/*
 * Repository for AsSysDataTransferInCopy entities; it declares nothing beyond a constructor that
 * hands the IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class AsSysDataTransferInCopyRepository : GenericRepository<AsSysDataTransferInCopy>,
		IAsSysDataTransferInCopyRepository
    {
		public AsSysDataTransferInCopyRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
