/*
 * ProductLink repository: all data access is inherited from GenericRepository<ProductLink> over
 * the given IODSDbContext, exposed through IProductLinkRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ProductLinkRepository : GenericRepository<ProductLink>, IProductLinkRepository
	{
		public ProductLinkRepository(IODSDbContext context) : base(context)
		{

		}
	}
}
