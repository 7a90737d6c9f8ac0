/*
 * Repository for FormFieldValuesTable entities that adds no members and hands its IODSDbContext to
 * the GenericRepository base class.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FormFieldValuesTableRepository : GenericRepository<FormFieldValuesTable>, IFormFieldValuesTableRepository
    {
        public FormFieldValuesTableRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
