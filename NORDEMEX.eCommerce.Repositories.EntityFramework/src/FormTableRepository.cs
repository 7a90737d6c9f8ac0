/*
 * Repository for FormTable entities with no extra members; its constructor hands the IODSDbContext
 * to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FormTableRepository : GenericRepository<FormTable>, IFormTableRepository
    {
        public FormTableRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
