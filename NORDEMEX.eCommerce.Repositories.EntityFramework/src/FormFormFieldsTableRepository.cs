/*
 * Repository for FormFormFieldsTable entities that adds nothing and passes the IODSDbContext it
 * receives to the GenericRepository base.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FormFormFieldsTableRepository : GenericRepository<FormFormFieldsTable>, IFormFormFieldsTableRepository
    {
        public FormFormFieldsTableRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
