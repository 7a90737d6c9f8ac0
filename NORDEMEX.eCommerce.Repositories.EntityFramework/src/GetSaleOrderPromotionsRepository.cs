/*
 * Asks the database whether a session's order is entitled to order-level promotions and wraps the
 * answer in a GetSaleOrderPromotions object. A caller flag picks one of two stored procedures;
 * both get the same inputs and the same @EntitledToOrderPromotions output. After the reader is
 * closed the return code is checked. Only a code of 0 produces a result, and any other code yields
 * null. Errors are logged with the connection state and rethrown.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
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
    public class GetSaleOrderPromotionsRepository : GenericRepository<GetSaleOrderPromotions>, IGetSaleOrderPromotionsRepository
    {
        /// <summary>
        /// Logger for the declaring type, written only when the database call throws.
        /// </summary>
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GetSaleOrderPromotionsRepository(IODSDbContext context)
            : base(context)
        {
        }

        public GetSaleOrderPromotions GetSaleOrderPromomotions(string sessionId, string callType, 
            string customerLedger,string customerAccount,string warehouseCode,int orderId,
            string userType, bool checkOnlyValidCoupon = false)
        {
            int retVal = -1;
            GetSaleOrderPromotions vRow = null;

            var connectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (var connection = Connection.CreateSqlConnection(connectionString))
            {
                try
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        // checkOnlyValidCoupon selects the ValidCouponForOrder variant; the
                        // parameter list below is identical either way, so both procedures must
                        // accept exactly these parameters.
                        if (checkOnlyValidCoupon)
                        {
                            cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions_ValidCouponForOrder]";
                        }
                        else
                        {
                            cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions]";
                        }

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;

                        // Inputs are sent as fixed-length char parameters of the sizes shown, plus
                        // the order id as an int.
                        cmd.Parameters.Add(new SqlParameter("@SessionId", SqlDbType.Char, 250) { Value = sessionId });
                        cmd.Parameters.Add(new SqlParameter("@CallType", SqlDbType.Char, 1) { Value = callType });
                        cmd.Parameters.Add(new SqlParameter("@CustomerLedger", SqlDbType.Char, 10) { Value = customerLedger });
                        cmd.Parameters.Add(new SqlParameter("@CustomerAccount", SqlDbType.Char, 50) { Value = customerAccount });
                        cmd.Parameters.Add(new SqlParameter("@WarehouseCode", SqlDbType.Char, 50) { Value = warehouseCode });
                        cmd.Parameters.Add(new SqlParameter("@OrderId", SqlDbType.Int) { Value = orderId });
                        cmd.Parameters.Add(new SqlParameter("@UserType", SqlDbType.Char, 1) { Value = userType });

                        // One-character output flag, read back only after the reader has been
                        // closed.
                        var entitledToOrderPromotionsParameter = cmd.Parameters.Add(new SqlParameter("@EntitledToOrderPromotions", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });

                        var returnParameter = cmd.Parameters.Add("RetVal", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        // The return value and the output parameter are read after the reader is
                        // closed; SqlClient sets them only once the results are consumed.
                        cmd.ExecuteReader().Close();
                        retVal = Convert.ToInt32(returnParameter.Value, CultureInfo.InvariantCulture);

                        // Any return code other than 0 leaves vRow null, so callers must handle a
                        // null result.
                        if (retVal == 0)
                        {
                            // A NULL flag from the database becomes a null string through
                            // GetValueOrDefault.
                            vRow = new GetSaleOrderPromotions
                            {
                                EntitledToOrderPromotions = GetValueOrDefault<string>(entitledToOrderPromotionsParameter.Value)
                            };
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error($"GetSaleOrderPromomotions : Connection State : {connection.State.ToString()}");
                    logger.Error($"GetSaleOrderPromomotions : Database error : {ex.GetException()}");
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
            return vRow;
        }

        /// <summary>
        /// Returns default(T) for DBNull and otherwise casts, e.g. a boxed "A" with T string gives
        /// "A"; a boxed value of another type throws InvalidCastException.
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
