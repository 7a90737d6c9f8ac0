/*
 * Repository for FormBuilderTableMap entities with no extra members; the constructor passes the
 * IODSDbContext it receives to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FormBuilderTableMapRepository : GenericRepository<FormBuilderTableMap>, IFormBuilderTableMapRepository
    {
        public FormBuilderTableMapRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
