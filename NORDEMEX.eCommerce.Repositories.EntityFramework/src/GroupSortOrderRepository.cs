using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class GroupSortOrderRepository : GenericRepository<GroupSortOrder>, IGroupSortOrderRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for group sort orders. All data access comes from the generic repository over
        /// the shared context.
        /// </summary>
        public GroupSortOrderRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
