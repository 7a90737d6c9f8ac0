using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class ProductFilterItemRepository : GenericRepository<ProductFilterItem>, IProductFilterItemRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for product filter items. All data access comes from the generic repository
        /// over the shared context.
        /// </summary>
        public ProductFilterItemRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
