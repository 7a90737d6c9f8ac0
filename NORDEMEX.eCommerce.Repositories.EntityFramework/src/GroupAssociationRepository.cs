using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class GroupAssociationRepository : GenericRepository<GroupAssociation>, IGroupAssociationRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for group associations. All data access comes from the generic repository
        /// over the shared context.
        /// </summary>
        public GroupAssociationRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
