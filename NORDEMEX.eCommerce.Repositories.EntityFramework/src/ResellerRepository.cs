/*
 * Finds resellers near a coordinate by calling a stored procedure directly over ADO.NET and
 * mapping each returned row into a ResellerDetail. GetResellers creates its own connection, sends
 * the latitude, longitude and radius as typed parameters, and reads the rows with a SqlDataReader
 * into a ResellerResult. On failure it logs the connection state and the error, then rethrows.
 * General entity access for Reseller comes from the GenericRepository base.
 */
using System;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using NORDEMEX.eCommerce.Domain;
using log4net;
using System.Reflection;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class ResellerRepository : GenericRepository<Reseller>, IResellerRepository
    {
        /// <summary>
        /// log4net logger named after this class; within the class it is written to only when
        /// GetResellers fails.
        /// </summary>
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ResellerRepository(IODSDbContext context) : base(context)
        {

        }

        /// <summary>
        /// Returns resellers within the given miles of a point, in the order the procedure yields
        /// them. The connection string is read from the NORDEMEXDbContext configuration entry, and
        /// the context passed to the constructor is not used.
        /// </summary>
        public ResellerResult GetResellers(decimal latitude, decimal longitude, int miles)
        {
            ResellerResult result = new ResellerResult();
            string connectionstring = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                try
                {                    
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetResellers]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        // With precision 9 and scale 6, values can run up to ±999.999999, which
                        // covers latitudes within ±90 and longitudes within ±180 to six decimal
                        // places, for example 51.507351.
                        cmd.Parameters.Add(new SqlParameter("@Latitude", SqlDbType.Decimal) { Value = latitude, Precision = 9, Scale = 6 });
                        cmd.Parameters.Add(new SqlParameter("@Longitude", SqlDbType.Decimal) { Value = longitude, Precision = 9, Scale = 6 });
                        // @Miles is the search radius, sent as a whole number.
                        cmd.Parameters.Add(new SqlParameter("@Miles", SqlDbType.Int) { Value = miles });                       
                        SqlParameter retVal = cmd.Parameters.Add("RetVal", SqlDbType.Int);
                        retVal.Direction = ParameterDirection.ReturnValue;
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            // Text columns go through ToString, so a NULL becomes an empty string
                            // rather than null. LocationList is not mapped here and stays null.
                            var reseller = new ResellerDetail()
                            {
                                AccountName = reader["AccountName"].ToString(),
                                Email = reader["Email"].ToString(),
                                PhoneNumber = reader["PhoneNumber"].ToString(),
                                URL = reader["URL"].ToString(),
                                MediaPath = reader["MediaPath"].ToString(),
                                AddressLine1 = reader["AddressLine1"].ToString(),
                                AddressLine2 = reader["AddressLine2"].ToString(),
                                AddressLine3 = reader["AddressLine3"].ToString(),
                                Town = reader["Town"].ToString(),
                                County = reader["County"].ToString(),
                                PostCode = reader["PostCode"].ToString(),
                                Region = reader["Region"].ToString(),                                
                                Latitude = (decimal)(reader["Latitude"]),
                                Longitude = (decimal)(reader["Longitude"]),
                                LocationId = reader["LocationId"].ToString(),                                
                            };

                            result.Resellers.Add(reseller);                           
                        }                        
                    }                    
                    // When no rows match, the result comes back with an empty Resellers list.
                    return result;
                }
                catch (Exception exception)
                {
                    // Both log lines are written before the exception is rethrown to the caller.
                    logger.Error("GetResellers : Connection State : " + conn.State.ToString());
                    logger.Error("GetResellers : Database error : " + exception.GetException());
                    throw exception;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Dispose();
                }
            }
        }
    }
}
