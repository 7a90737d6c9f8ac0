/*
 * PostCodeDelDay repository: all data access is inherited from GenericRepository<PostCodeDelDay>
 * over the given IODSDbContext, exposed through IPostCodeDelDayRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PostCodeDelDayRepository : GenericRepository<PostCodeDelDay>, IPostCodeDelDayRepository
    {
        public PostCodeDelDayRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
