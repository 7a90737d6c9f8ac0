/*
 * Repository for MyFavorite entities with no extra members; the constructor passes its
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class MyFavoriteRepository : GenericRepository<MyFavorite>, IMyFavoriteRepository
    {
        public MyFavoriteRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
