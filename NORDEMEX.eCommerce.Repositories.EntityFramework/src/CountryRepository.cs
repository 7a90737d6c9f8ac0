/*
 * Country repository: all data access is inherited from GenericRepository<Country> over the given
 * IODSDbContext, exposed through ICountryRepository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class CountryRepository : GenericRepository<Country>, ICountryRepository
    {
        public CountryRepository(IODSDbContext context) : base(context)
        {

        }
    }
}
