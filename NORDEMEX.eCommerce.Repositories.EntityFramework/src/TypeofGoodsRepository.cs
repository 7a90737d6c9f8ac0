/*
 * Works on the singular TypeofGood entity, inheriting all data access from
 * GenericRepository<TypeofGood> over the given IODSDbContext, exposed as ITypeofGoodsRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class TypeofGoodsRepository : GenericRepository<TypeofGood>, ITypeofGoodsRepository 
    {
        public TypeofGoodsRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
