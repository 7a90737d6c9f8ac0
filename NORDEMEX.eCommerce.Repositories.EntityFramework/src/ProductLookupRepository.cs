/*
 * Repository for ProductLookup entities that declares no members of its own; its constructor hands
 * the IODSDbContext to the GenericRepository base, which supplies all its behaviour.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.SqlClient;
using System.Data.Entity;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ProductLookupRepository : GenericRepository<ProductLookup>, IProductLookupRepository
    {
        public  ProductLookupRepository(IODSDbContext contex):base(contex)
        {
            
        }
    }
}
