/*
 * Adds a bulk latitude and longitude update for UserAddress rows passed in a DataTable.
 */
using System.Data;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IUserAddressRepository : IGenericRepository<UserAddress>
    {
        /// <summary>
        /// Takes the connection string explicitly and returns a bool.
        /// </summary>
        bool UpdateUserAddressLatLong(string eCommerceConnectionString, DataTable tblUserAddress);
    }
}
