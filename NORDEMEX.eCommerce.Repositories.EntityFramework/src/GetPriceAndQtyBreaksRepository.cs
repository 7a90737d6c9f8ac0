/*
 * Fetches price and quantity breaks for one product, customer and warehouse by calling a stored
 * procedure over a separate SqlConnection rather than the injected context. Five fixed-length char
 * inputs go in; nine decimal outputs, two single-character flags and the return value come back. A
 * GetPriceAndQtyBreaks object is built from the outputs only when the return value is zero, and
 * otherwise null is returned. GetValueOrDefault replaces DBNull outputs with defaults, and
 * database errors are logged with the connection state and rethrown.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Extensions;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class GetPriceAndQtyBreaksRepository : GenericRepository<GetPriceAndQtyBreaks>,
		IGetPriceAndQtyBreaksRepository
    {
        /// <summary>
        /// Named after the declaring type, so entries from this repository are logged under its
        /// class name.
        /// </summary>
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public GetPriceAndQtyBreaksRepository(IODSDbContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Returns null when the procedure's return value is non-zero; database or conversion
        /// errors are thrown, not returned as null.
        /// </summary>
        public GetPriceAndQtyBreaks GetPriceAndQtyBreaks(string sessionId,string customerLedger,string customerAccount,string productCode,string warehouseCode)
        {
            int iResult = -1;
            GetPriceAndQtyBreaks resultSp = null;

            // Read on each call outside the try; a missing NORDEMEXDbContext entry throws
            // NullReferenceException unlogged.
            string connstring = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection connection = Connection.CreateSqlConnection(connstring))
            {
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetPriceAndQtyBreaks]";
                        command.CommandType = CommandType.StoredProcedure;
                        // Zero disables the command timeout.
                        command.CommandTimeout = 0;
                        // Inputs are fixed-length char; SqlClient truncates longer values to the
                        // given size, for example a 12-character ledger to its first 10, and SQL
                        // Server pads shorter ones with spaces.
                        command.Parameters.Add(new SqlParameter("@SessionId", SqlDbType.Char, 250) { Value = sessionId });
                        command.Parameters.Add(new SqlParameter("@CustomerLedger", SqlDbType.Char, 10) { Value = customerLedger });
                        command.Parameters.Add(new SqlParameter("@CustomerAccount", SqlDbType.Char, 50) { Value = customerAccount });
                        command.Parameters.Add(new SqlParameter("@ProductCode", SqlDbType.Char, 50) { Value = productCode });
                        command.Parameters.Add(new SqlParameter("@WarehouseCode", SqlDbType.Char, 50) { Value = warehouseCode });
                        // Nine decimal outputs, all declared decimal(28,2): three break prices,
                        // three break quantities and three save percentages, read back after
                        // execution.
                        var breakPrice1 = command.Parameters.Add(new SqlParameter("@BreakPrice1", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var breakPrice2 = command.Parameters.Add(new SqlParameter("@BreakPrice2", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var breakPrice3 = command.Parameters.Add(new SqlParameter("@BreakPrice3", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var qBreak1 = command.Parameters.Add(new SqlParameter("@BreakQty1", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output});
                        var qBreak2 = command.Parameters.Add(new SqlParameter("@BreakQty2", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var qBreak3 = command.Parameters.Add(new SqlParameter("@BreakQty3", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var savePercentage1 = command.Parameters.Add(new SqlParameter("@SavePercentage1", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var savePercentage2 = command.Parameters.Add(new SqlParameter("@SavePercentage2", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        var savePercentage3 = command.Parameters.Add(new SqlParameter("@SavePercentage3", System.Data.SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = System.Data.ParameterDirection.Output });
                        // Single-character flags returned as strings; GetValueOrDefault turns a
                        // DBNull flag into null.
                        var specialPriceFound = command.Parameters.Add(new SqlParameter("@SpecialPriceFound", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });
                        var promotionPriceFound = command.Parameters.Add(new SqlParameter("@PromotionPriceFound", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });
                        // Receives the integer from the procedure's RETURN statement; zero is the
                        // only value treated as success below.
                        var retval = command.Parameters.Add("RetVal", SqlDbType.Int);
                        retval.Direction = ParameterDirection.ReturnValue;
                        // The reader is closed straight away. SqlClient fills output and return
                        // values only once the results have been consumed, so they are read
                        // after the close.
                        SqlDataReader Reader = command.ExecuteReader();
                        Reader.Close();

                        // A DBNull return value would make Convert throw InvalidCastException,
                        // which the catch logs and rethrows.
                        iResult = Convert.ToInt32(retval.Value, System.Globalization.CultureInfo.InvariantCulture);

                        // Any non-zero code, for example 1, leaves resultSp null, so the caller
                        // gets null without an exception.
                        if (iResult == 0)
                        {
                            // Each output goes through GetValueOrDefault, so a DBNull decimal
                            // becomes 0 and a DBNull flag becomes null.
                            resultSp = new GetPriceAndQtyBreaks()
                            {
                                BreakPrice1 = GetValueOrDefault<decimal>(breakPrice1.Value),
                                BreakPrice2 = GetValueOrDefault<decimal>(breakPrice2.Value),
                                BreakPrice3 = GetValueOrDefault<decimal>(breakPrice3.Value),
                                BreakQty1 = GetValueOrDefault<decimal>(qBreak1.Value),
                                BreakQty2 = GetValueOrDefault<decimal>(qBreak2.Value),
                                BreakQty3 = GetValueOrDefault<decimal>(qBreak3.Value),
                                SavePercentage1 = GetValueOrDefault<decimal>(savePercentage1.Value),
                                SavePercentage2 = GetValueOrDefault<decimal>(savePercentage2.Value),
                                SavePercentage3 = GetValueOrDefault<decimal>(savePercentage3.Value),
                                SpecialPriceFound = GetValueOrDefault<string>(specialPriceFound.Value),
                                PromotionPriceFound =GetValueOrDefault<string>(promotionPriceFound.Value)
                            };
                        }
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("GetPriceAndQtyBreaks : Connection State : " + connection.State.ToString());
                    logger.Error("GetPriceAndQtyBreaks : Database error : " + ex.GetException());
                    // The exception reaches the caller after logging; this method never turns a
                    // database error into a null result.
                    throw ex;
                }
                finally
                {
                    // The reader was opened without CloseConnection, so after success the
                    // connection is still open and is disposed here; the using disposes it again
                    // harmlessly.
                    if (connection.State == System.Data.ConnectionState.Open)
                        connection.Dispose();
                }
            }

            // Holds a filled object only when the return value was 0.
            return resultSp;
        }
        /// <summary>
        /// Maps DBNull to default(T) and otherwise unboxes with a direct cast, so T must match the
        /// boxed type exactly: a decimal output read as decimal works, but a boxed int read as
        /// decimal would throw InvalidCastException.
        /// </summary>
        protected static T GetValueOrDefault<T>(object value)
        {
            return value == DBNull.Value ? default(T) : (T)value;
        }

    }
}
