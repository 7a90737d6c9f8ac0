using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class DictionaryLookupRepository : GenericRepository<DictionaryLookup>, IDictionaryLookupRepository
    {
        #region Constructors

        /// <summary>
        /// Repository for dictionary lookups. All data access comes from the generic repository
        /// over the shared context.
        /// </summary>
        public DictionaryLookupRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion
    }
}
