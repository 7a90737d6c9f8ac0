using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class PriceListRepository : GenericRepository<PriceList>, IPriceListRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for price lists. All data access comes from the generic repository over the
        /// shared context.
        /// </summary>
        public PriceListRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
