/*
 * Runs one stored procedure on its own SqlConnection, built from the NORDEMEXDbContext connection
 * string rather than the injected context, and returns the procedure's integer return value; the
 * inherited GenericRepository members cover ordinary entity access. Failures are logged with the
 * connection state and rethrown.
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
    public class AsSysDataTransferInRepository : GenericRepository<AsSysDataTransferIn>,
		IAsSysDataTransferInRepository
    {
        //Implementation for repository-specific queries
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public AsSysDataTransferInRepository(IODSDbContext context)
            : base(context)
        {

        }

        /// <summary>
        /// The result is the procedure's RETURN value; a failure surfaces as an exception rather
        /// than as a result code.
        /// </summary>
        public int Sp_NORDEMEX_eCommerce_Transfer_In()
        {
            int iResult = -1;

            // Looked up on every call and outside the try, so a missing entry throws a
            // NullReferenceException that is neither logged nor caught here.
            string connstring = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection connection = Connection.CreateSqlConnection(connstring))
            {
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Transfer_In]";
                        command.CommandType = CommandType.StoredProcedure;
                        // Zero means no command timeout, so the caller waits as long as the
                        // transfer runs.
                        command.CommandTimeout = 0;

                        var retval = command.Parameters.Add("RetVal", SqlDbType.Int);
                        retval.Direction = ParameterDirection.ReturnValue;
                        // CloseConnection closes the connection when the reader is closed, so
                        // the Open check in finally finds it already closed. SqlClient sets the
                        // return value only once the results are consumed, so it is read after
                        // the close.
                        command.ExecuteReader(CommandBehavior.CloseConnection).Close();
                        iResult = Convert.ToInt32(retval.Value, System.Globalization.CultureInfo.InvariantCulture);
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("Sp_NORDEMEX_eCommerce_Transfer_In : Connection State : " + connection.State.ToString());
                    logger.Error("Sp_NORDEMEX_eCommerce_Transfer_In : Database error : " + ex.GetException());
                    throw ex;
                }
                finally
                {
                    // The reader's CloseConnection normally closes the connection already, so this
                    // only acts when a failure left it open.
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }

            return iResult;
        }
	}
}
