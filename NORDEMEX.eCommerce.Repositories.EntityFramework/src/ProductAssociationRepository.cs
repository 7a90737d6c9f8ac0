using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class ProductAssociationRepository : GenericRepository<ProductAssociation>, IProductAssociationRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for product associations. All data access comes from the generic repository
        /// over the shared context.
        /// </summary>
        public ProductAssociationRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
