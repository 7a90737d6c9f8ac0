/*
 * Looks up a user's shipping and billing addresses through the inherited Query, and writes a batch
 * of latitude/longitude rows through a stored procedure on a separate SqlConnection built from a
 * passed connection string. Both lookups return null when nothing matches.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class UserAddressRepository : GenericRepository<UserAddress>, IUserAddressRepository
    {
        public UserAddressRepository(IODSDbContext context) : base(context)
        {

        }

        /// <summary>
        /// Prefers the active ShipTo address flagged DefaultShipTo = "Y"; if there is none, it
        /// falls back to any active ShipTo address, so a user without a marked default still gets
        /// one. Returns null when no active ShipTo address exists.
        /// </summary>
        public UserAddress GetShipToAddress(int userId)
        {
            var result = Query.Where(ua =>
                ua.User.Id == userId
                && ua.DeliveryCode == "ShipTo"
                && ua.DefaultShipTo == "Y"
                && ua.ShipToAddressActive == true).FirstOrDefault();
            if (result == null)
            {
                // With several active ShipTo rows and no ordering, which row comes back is left to
                // the store.
                result = Query.Where(ua =>
                    ua.User.Id == userId
                    && ua.DeliveryCode == "ShipTo"
                    && ua.ShipToAddressActive == true).FirstOrDefault();
            }
            return result;
        }
        /// <summary>
        /// The billing address is the user's row with DeliveryCode "Default"; no active flag is
        /// checked here.
        /// </summary>
        public UserAddress GetBillToAddress(int userId)
        {
            return Query.Where(ua =>
                ua.User.Id == userId
                && ua.DeliveryCode == "Default").FirstOrDefault();
        }

        /// <summary>
        /// Sends all rows of tblUserAddress in one call as a table-valued parameter, whose
        /// DataTable columns must match the dbo.LatLongDetails table type by position and type.
        /// </summary>
        public bool UpdateUserAddressLatLong(string eCommerceConnectionString, DataTable tblUserAddress)
        {
            using (SqlConnection oConn = Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                using (SqlCommand oCmd = oConn.CreateCommand())
                {
                    try
                    {
                        tblUserAddress.TableName = "LatLongDetails";
                        oCmd.CommandText = "Sp_NORDEMEX_eCommerce_UpdateUserAddress";
                        oCmd.CommandType = CommandType.StoredProcedure;
                        // Zero disables the command timeout, so a large batch runs until the
                        // server finishes.
                        oCmd.CommandTimeout = 0;
                        SqlParameter param = oCmd.Parameters.AddWithValue("@LatLongDetails", tblUserAddress);
                        param.SqlDbType = System.Data.SqlDbType.Structured;
                        param.TypeName = "dbo.LatLongDetails";
                        int Result = oCmd.ExecuteNonQuery();
                        // ExecuteNonQuery reports affected rows, so true means at least one row
                        // changed; zero changed rows gives false, while database errors propagate
                        // to the caller.
                        if (Result > 0)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }
    }
}
