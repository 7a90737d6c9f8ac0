using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class RepLinkRepository : GenericRepository<RepLink>, IRepLinkRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for rep links. All data access comes from the generic repository over the
        /// shared context.
        /// </summary>
        public RepLinkRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
