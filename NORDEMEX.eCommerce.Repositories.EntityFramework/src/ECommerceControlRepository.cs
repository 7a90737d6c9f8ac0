/*
 * ECommerceControl repository with no logic of its own: the constructor only hands the
 * IODSDbContext to GenericRepository<ECommerceControl>, which supplies all data access.
 */
using System.Linq.Expressions;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ECommerceControlRepository : GenericRepository<ECommerceControl>, IECommerceControlRepository
    {
        public ECommerceControlRepository(IODSDbContext context)
            : base(context)
        {
        }        
    }
}
