/*
 * Checks an order's custom fields by calling a stored procedure on a dedicated SqlConnection and
 * returning its @Required output bit. Errors raised inside the call are logged and reported as
 * false instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Extensions;
using log4net;
using System.Reflection;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class CustomFieldValidationRepository : GenericRepository<CustomFieldValidation>,
       ICustomFieldValidationRepository
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read once per process from the NORDEMEXDbContext entry; a missing entry fails type
        /// initialisation on first use.
        /// </summary>
        static string eCommerceConnectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;

        public CustomFieldValidationRepository(IODSDbContext context)
            : base(context)
        {

        }

        public bool ValidateCustomFields(string coreTableName, int orderId)
        {
            // Created before the try, so a failure here, or in reading the static connection
            // string, escapes instead of returning false.
            using (var connection = Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = @"Sp_NORDEMEX_eCommerce_CustomFields_ValidateCustomFields";

                        cmd.Parameters.Add(new SqlParameter("@CoreTableName", coreTableName));
                        cmd.Parameters.Add(new SqlParameter("@OrderId", orderId));

                        cmd.CommandType = CommandType.StoredProcedure;
                        var required = cmd.Parameters.Add(new SqlParameter("@Required", SqlDbType.Bit) { Direction = ParameterDirection.Output });
                        // Zero means no command timeout.
                        cmd.CommandTimeout = 0;
                        // No result set is read; SqlClient fills the output parameter once
                        // ExecuteNonQuery returns.
                        cmd.ExecuteNonQuery();

                        return required.Value.GetValueOrDefault<bool>();
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("ValidateCustomFields : " + ex.ToString());
                    return false;
                }
                finally
                {
                    // ExecuteNonQuery leaves the connection open on success, so it is normally
                    // disposed here as well as by the using.
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }
    }
}
