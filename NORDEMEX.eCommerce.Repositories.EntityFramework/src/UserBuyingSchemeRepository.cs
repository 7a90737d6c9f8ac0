using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.Common.Repositories;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository.
    /// </summary>
    public class UserBuyingSchemeRepository : GenericRepository<UserBuyingScheme>, IUserBuyingSchemeRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for user buying schemes. All data access comes from the generic repository
        /// over the shared context.
        /// </summary>
        public UserBuyingSchemeRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
