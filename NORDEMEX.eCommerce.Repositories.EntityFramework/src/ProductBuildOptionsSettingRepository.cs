/*
 * Repository for ProductBuildOptionsSetting entities with no extra members; the constructor passes
 * its IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ProductBuildOptionsSettingRepository : GenericRepository<ProductBuildOptionsSetting>, IProductBuildOptionsSettingRepository
	{

		public ProductBuildOptionsSettingRepository(IODSDbContext context) : base(context)
		{

		}
	}
}
