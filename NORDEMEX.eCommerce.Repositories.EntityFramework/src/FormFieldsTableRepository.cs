/*
 * Repository for FormFieldsTable entities with no members of its own; the constructor passes its
 * IODSDbContext to GenericRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FormFieldsTableRepository : GenericRepository<FormFieldsTable>, IFormFieldsTableRepository
    {
        public FormFieldsTableRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
