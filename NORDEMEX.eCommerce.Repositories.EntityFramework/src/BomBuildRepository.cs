/*
 * Calls the GenerateBom stored procedure for one session, ledger, code and quantity on a separate
 * SqlConnection built from the NORDEMEXDbContext connection string, and returns the procedure's
 * integer return value. Errors are logged with the connection state and rethrown, so the caller
 * gets either that value or an exception.
 */
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class BomBuildRepository : GenericRepository<BomBuild>,
		IBomBuildRepository
    {
         //Implementation for repository-specific queries        
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public BomBuildRepository(IODSDbContext context)
            : base(context)
        {

        }

        /// <summary>
        /// Parameter types are inferred from the .NET values, so qtyRequired is sent as a decimal
        /// and the three strings as nvarchar.
        /// </summary>
        public int Sp_NORDEMEX_eCommerce_GenerateBom(string sessionId, string astuteLedger, string astuteCode, decimal qtyRequired)
        {
            int iResult = -1;

            // Read on each call and before the try; a missing entry throws NullReferenceException
            // without reaching the logging below.
            string connstring = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection connection = Connection.CreateSqlConnection(connstring))
            {
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GenerateBom]";
                        command.CommandType = CommandType.StoredProcedure;
                        // Zero disables the command timeout.
                        command.CommandTimeout = 0;
                        // The session id is sent under the procedure's @ABBUniqueId name; only the
                        // SQL parameter names have to match the procedure.
                        command.Parameters.Add(new SqlParameter("@ABBUniqueId", sessionId));
                        command.Parameters.Add(new SqlParameter("@AstuteFPLedger",  astuteLedger));
                        command.Parameters.Add(new SqlParameter("@AstuteFPCode",  astuteCode));
                        command.Parameters.Add(new SqlParameter("@Quantity",  qtyRequired));
                        var retval = command.Parameters.Add("RetVal", SqlDbType.Int);
                        retval.Direction = ParameterDirection.ReturnValue;
                        // SqlClient sets the return value only once the results are consumed,
                        // so it is read after the reader is closed.
                        command.ExecuteReader().Close();
                        iResult = Convert.ToInt32(retval.Value, System.Globalization.CultureInfo.InvariantCulture);
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("Sp_NORDEMEX_eCommerce_GenerateBom : Connection State : " + connection.State.ToString());
                    logger.Error("Sp_NORDEMEX_eCommerce_GenerateBom : Database error : " + ex.GetException());
                    throw ex;
                }
                finally
                {
                    // Without CommandBehavior.CloseConnection the connection is still open after a
                    // successful call, so it is disposed here; the using disposes it again
                    // harmlessly.
                    if (connection.State == System.Data.ConnectionState.Open)
                        connection.Dispose();
                }
            }

            return iResult;
        }
    }
}
