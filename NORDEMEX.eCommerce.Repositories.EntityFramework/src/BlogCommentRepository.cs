/*
 * Repository for BlogComment entities; its constructor forwards the context to GenericRepository
 * and no other members are added.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class BlogCommentRepository : GenericRepository<BlogComment>,
        IBlogCommentRepository
    {
        public BlogCommentRepository(IODSDbContext contex)
            : base(contex)
        {

        }
    }
}
