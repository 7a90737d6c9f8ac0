/*
 * Repository for MenuBuilder entities that adds nothing and hands its IODSDbContext to the
 * GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class MenuBuilderRepository: GenericRepository<MenuBuilder>, IMenuBuilderRepository
    {
        public MenuBuilderRepository(IODSDbContext context) : base(context) { }
    }
}
