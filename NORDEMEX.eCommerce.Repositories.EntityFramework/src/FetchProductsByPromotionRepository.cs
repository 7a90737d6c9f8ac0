/*
 * Runs one stored procedure for a session, promotion and customer and hands back the procedure's
 * integer return code. Each call reads the connection string from configuration and creates a
 * connection. It builds a stored-procedure command on that connection, executes the reader and
 * closes it at once, and only then reads the return value. Any failure is logged with the
 * connection state and rethrown.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Utils;
using log4net;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class FetchProductsByPromotionRepository : IFetchProductsByPromotionRepository
    {
        /// <summary>
        /// Logger named after the declaring type, written only in the catch block to record the
        /// connection state and the error.
        /// </summary>
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int FetchProductsByPromotion(string sessionId, int promotionId, int customerId)
        {
            int retVal = -1;
            int returnVale = 0;
            
            // Throws if the "NORDEMEXDbContext" connection string is missing from configuration.
            var connectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (var connection = Connection.CreateSqlConnection(connectionString))
            {
                try
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_FetchProductsByPromotion]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        // A timeout of 0 removes the time limit, so a slow procedure blocks the
                        // caller instead of failing.
                        cmd.CommandTimeout = 0;

                        cmd.Parameters.Add(new SqlParameter("@SessionId", SqlDbType.Char, 250) { Value = sessionId });
                        cmd.Parameters.Add(new SqlParameter("@PromotionId", SqlDbType.Int) { Value = promotionId });
                        cmd.Parameters.Add(new SqlParameter("@CustomerId", SqlDbType.Int) { Value = customerId });
                        // Captures the procedure's RETURN value; a ReturnValue parameter is not
                        // passed to the procedure as an argument.
                        var returnParameter = cmd.Parameters.Add("RetVal", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        // The return value is read after the reader is closed; SqlClient sets it
                        // only once the results are consumed.
                        cmd.ExecuteReader().Close();
                        retVal = Convert.ToInt32(returnParameter.Value, CultureInfo.InvariantCulture);
                        if (retVal == 0)
                        {
                            returnVale = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error($"FetchProductsByPromotion : Connection State : {connection.State.ToString()}");
                    logger.Error($"FetchProductsByPromotion : Database error : {ex.GetException()}");
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
            // The caller gets the procedure's return code unchanged, e.g. a RETURN 3 gives 3;
            // failures never reach this line because the catch rethrows.
            returnVale = retVal;
            return returnVale;
        }

        /// <summary>
        /// Unwraps a database value: DBNull gives default(T), and anything else is cast to T, which
        /// throws InvalidCastException if the boxed type differs.
        /// </summary>
        protected static T GetValueOrDefault<T>(object value)
        {
            T returnVal;
            if (value != DBNull.Value)
                returnVal = (T)value;
            else
            {
                T defval = default(T);
                returnVal = defval;
            }
            return returnVal;
        }
    }
}
