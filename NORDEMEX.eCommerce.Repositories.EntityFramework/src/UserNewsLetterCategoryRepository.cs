/*
 * Ties the generic repository base to UserNewsLetterCategorys entities over the given
 * IODSDbContext, exposed as IUserNewsLetterCategoryRepository, with nothing else.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserNewsLetterCategoryRepository : GenericRepository<UserNewsLetterCategorys>, IUserNewsLetterCategoryRepository
    {
        public UserNewsLetterCategoryRepository(IODSDbContext context)
            : base(context)
        {
        }
    }
}
