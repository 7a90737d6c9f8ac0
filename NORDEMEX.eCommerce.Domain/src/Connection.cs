/*
 * Opens SQL Server connections and runs plain SQL text on them. CreateSqlConnection picks the
 * connection string and hands back an already open connection that the caller then owns.
 * ExecuteCommandText uses it for one non-query command and disposes the connection before
 * returning the affected row count. CloseConnection closes any connection not already closed and
 * logs a failure without rethrowing it.
 */
using log4net;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace NORDEMEX.eCommerce.Domain
{
    /// <summary>
    /// This class handle all the connection related things
    /// </summary>
    public static class Connection
    {
        /// <summary>
        /// Creates Sql Connection
        /// </summary>
        /// <param name="eCommerceConnectionString"></param>
        /// <returns></returns>
        public static SqlConnection CreateSqlConnection(this string eCommerceConnectionString)
        {
            if (string.IsNullOrEmpty(eCommerceConnectionString))
            {
                // An empty or null argument falls back to the NORDEMEXDbContext entry in the
                // application config; a missing entry there throws before any connection is made.
                eCommerceConnectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            }

            // A new SqlConnection starts Closed, so Open runs on each call; a bad string or an
            // unreachable server throws from Open and no connection is returned.
            var sqlConnection = new SqlConnection(eCommerceConnectionString);
            if (sqlConnection.State == ConnectionState.Closed)
            {
                sqlConnection.Open();
            }

            // The open connection belongs to the caller, who must close or dispose it.
            return sqlConnection;
        }

        /// <summary>
        /// Runs commandText as raw SQL with no parameters, and the default empty connectionString
        /// makes CreateSqlConnection use the configured one. The result is ExecuteNonQuery's count,
        /// which is -1 for statements other than INSERT, UPDATE and DELETE.
        /// </summary>
        public static int ExecuteCommandText(string commandText, string connectionString = "")
        {
            var rowsAffected = 0;
            using (var connection = CreateSqlConnection(connectionString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = commandText;
                        command.CommandType = CommandType.Text;
                        // A timeout of 0 lets the command run with no time limit.
                        command.CommandTimeout = 0;

                        rowsAffected = command.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    throw exception;

                }
                finally { if (connection.State == ConnectionState.Open) connection.Dispose(); }
            }

            return rowsAffected;
        }



        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Close Connection
        /// </summary>
        /// <param name="connection"></param>
        public static void CloseConnection(SqlConnection connection)
        {
            try
            {
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
            }
            catch (Exception exception)
            {
                // The error is logged with the state seen at that moment and then swallowed, so
                // the caller gets no sign that the close failed.
                log.Error("SQL Close Connection State: " + connection.State.ToString() + " " + exception.GetException());
            }
        }
    }
}
