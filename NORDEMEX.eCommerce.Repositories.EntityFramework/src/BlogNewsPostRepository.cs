/*
 * Repository for BlogNewsPost entities; its constructor forwards the context to GenericRepository
 * and it adds no other members.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class BlogNewsPostRepository : GenericRepository<BlogNewsPost>,
        IBlogNewsPostRepository
    {
        public BlogNewsPostRepository(IODSDbContext contex)
            : base(contex)
        {

        }
    }
}
