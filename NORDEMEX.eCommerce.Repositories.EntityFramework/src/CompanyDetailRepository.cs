/*
 * Repository for CompanyDetail entities that adds one query returning a single company row.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Linq;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CompanyDetailRepository : GenericRepository<CompanyDetail>,
		ICompanyDetailRepository
    {
         //Implementation for repository-specific queries
		public CompanyDetailRepository(IODSDbContext context)
            : base(context)
        {

        }

        /// <summary>
        /// First() throws when there are no rows, and it applies no ordering when there are
        /// several.
        /// </summary>
        public CompanyDetail GetCompany()
        {
            return Query.First();
        }

    }
}
