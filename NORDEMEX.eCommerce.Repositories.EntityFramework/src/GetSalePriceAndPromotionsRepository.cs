/*
 * Prices one product line for a user and session. It picks a stored procedure by whether a price
 * list is given and by which back-office system BOSystemId names, then sends the order details.
 * Prices, promotion flags, promotion ids, VAT and product group come back through output
 * parameters, which are read with the return code only after the reader is closed. A return code
 * of 0 fills a GetSalePriceAndPromotions object field by field, and any other code yields null.
 * Exceptions are logged with the connection state and rethrown.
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
    public class GetSalePriceAndPromotionsRepository : GenericRepository<GetSalePriceAndPromotions>, IGetSalePriceAndPromotionsRepository
    {
        /// <summary>
        /// Logger for the declaring type, written only when the database call throws.
        /// </summary>
        public readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GetSalePriceAndPromotionsRepository(IODSDbContext context)
            : base(context)
        {
        }

        public GetSalePriceAndPromotions GetSalePriceAndPromomotions(int userId, string sessionId, string callType,
            string productCode, string warehouseCode, decimal quantityOrdered, int unitOfMeasurementId, string BOSystemId, int priceListId = 0, bool clearPromotionResult = true)
        {
            int retVal = -1;
            GetSalePriceAndPromotions vRow = null;

            var connectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (var connection = Connection.CreateSqlConnection(connectionString))
            {
                try
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        // A positive priceListId picks the By_PriceList family. BOSystemId is
                        // lowered and tested by substring in the order sage, sap, astute, so the
                        // first match wins; e.g. "Sage200" becomes "sage200" and picks the
                        // Sagev1000 procedure. If none matches, CommandText stays unset and
                        // ExecuteReader throws, which the catch logs and rethrows. A null
                        // BOSystemId throws at ToLower and follows the same path.
                        if (priceListId > 0)
                        {
                            if (BOSystemId.ToLower().Contains("sage"))
                                cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_By_PriceList_Sagev1000]";
                            else if (BOSystemId.ToLower().Contains("sap"))
                                cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_By_PriceList_SapB1]";
                            else if (BOSystemId.ToLower().Contains("astute"))
                                cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_By_PriceList_Astute]";
                        }
                        else
                        {
                            if (BOSystemId.ToLower().Contains("sage"))
                                cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_Sagev1000]";
                            else if (BOSystemId.ToLower().Contains("sap"))
                                cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_SapB1]";
                            else if (BOSystemId.ToLower().Contains("astute"))
                                cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_Astute]";
                        }

                        cmd.CommandType = CommandType.StoredProcedure;
                        // A timeout of 0 removes the time limit, so a long pricing run makes the
                        // caller wait instead of failing.
                        cmd.CommandTimeout = 0;

                        // @PriceListId is sent only with the By_PriceList procedures; the other
                        // procedures receive no such argument.
                        if (priceListId > 0)
                            cmd.Parameters.Add(new SqlParameter("@PriceListId", SqlDbType.Int) { Value = priceListId });

                        cmd.Parameters.Add(new SqlParameter("@UserId", SqlDbType.Int) { Value = userId });
                        // Session, call type, product and warehouse go as fixed-length char
                        // parameters of the sizes shown.
                        cmd.Parameters.Add(new SqlParameter("@SessionId", SqlDbType.Char, 250) { Value = sessionId });
                        cmd.Parameters.Add(new SqlParameter("@CallType", SqlDbType.Char, 1) { Value = callType });
                        cmd.Parameters.Add(new SqlParameter("@ProductCode", SqlDbType.Char, 50) { Value = productCode });
                        cmd.Parameters.Add(new SqlParameter("@WarehouseCode", SqlDbType.Char, 50) { Value = warehouseCode });
                        cmd.Parameters.Add(new SqlParameter("@QuantityOrdered", SqlDbType.Decimal) { Value = quantityOrdered });
                        cmd.Parameters.Add(new SqlParameter("@UnitOfMeasurementId", SqlDbType.Int) { Value = unitOfMeasurementId });
                        cmd.Parameters.Add(new SqlParameter("@ClearPromotionResult", SqlDbType.Bit) { Value = clearPromotionResult });

                        // Output flags are char(1) and output amounts are declared decimal(28,2),
                        // so every amount comes back with two decimal places.
                        var specialPriceFoundParameter = cmd.Parameters.Add(new SqlParameter("@SpecialPriceFound", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });
                        var priceTypeParameter = cmd.Parameters.Add(new SqlParameter("@PriceType", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });
                        var addValueParameter = cmd.Parameters.Add(new SqlParameter("@AddValue", SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var newPriceParameter = cmd.Parameters.Add(new SqlParameter("@NewPrice", SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var defaultWebPriceParameter = cmd.Parameters.Add(new SqlParameter("@DefaultWebPrice", SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var basePriceParameter = cmd.Parameters.Add(new SqlParameter("@BasePrice", SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var promotionPriceFoundParameter = cmd.Parameters.Add(new SqlParameter("@PromotionPriceFound", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });
                        var pricePromotionOfferTypeParameter = cmd.Parameters.Add(new SqlParameter("@PricePromotionOfferType", SqlDbType.Char, 1) { Value = "", Direction = ParameterDirection.Output });
                        var promoPriceParameter = cmd.Parameters.Add(new SqlParameter("@PromoPrice", SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var promoDiscountParameter = cmd.Parameters.Add(new SqlParameter("@PromoDiscount", SqlDbType.Decimal) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });

                        // Promotion, header and line ids come back as ints; a NULL id becomes 0 in
                        // the result.
                        var pricePromotionIdParameter = cmd.Parameters.Add(new SqlParameter("@PricePromotionId", SqlDbType.Int) { Value = 0, Direction = ParameterDirection.Output });
                        var pricePromotionHeaderIdParameter = cmd.Parameters.Add(new SqlParameter("@PricePromotionHeaderId", SqlDbType.Int) { Value = 0, Direction = ParameterDirection.Output });
                        var pricePromotionLineIdParameter = cmd.Parameters.Add(new SqlParameter("@PricePromotionLineId", SqlDbType.Int) { Value = 0, Direction = ParameterDirection.Output });
                        // From here the parameter and property names differ: @VatRate fills
                        // VatPercentage, @StandardPrice fills InitialPriceExVat and @RetailPrice
                        // fills RRPIncVat.
                        var vatPercentageParameter = cmd.Parameters.Add(new SqlParameter("@VatRate", SqlDbType.Decimal,1) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var initialPriceExVatParameter = cmd.Parameters.Add(new SqlParameter("@StandardPrice", SqlDbType.Decimal, 1) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
                        var RRPIncVatParameter = cmd.Parameters.Add(new SqlParameter("@RetailPrice", SqlDbType.Decimal, 1) { Precision = 28, Scale = 2, Value = 0, Direction = ParameterDirection.Output });
						var productGroupParameter = cmd.Parameters.Add(new SqlParameter("@ProductGroup", SqlDbType.Char, 10) { Value = "", Direction = ParameterDirection.Output });

						// Holds the procedure's RETURN code, which decides below whether any
						// result is built.
						var returnParameter = cmd.Parameters.Add("RetVal", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        // The reader is closed before the parameters are read; the connection is
                        // closed by the using block around it.
                        var reader = cmd.ExecuteReader();
                        // The return value and output parameters are only set once the reader is
                        // closed.
                        reader.Close();
                        // Convert.ToInt32 with the invariant culture turns the boxed return value
                        // into the code tested next.
                        retVal = Convert.ToInt32(returnParameter.Value, CultureInfo.InvariantCulture);

                        // Only code 0 builds a result; any other code returns null and all output
                        // values are dropped.
                        if (retVal == 0)
                        {
                            // Each output goes through GetValueOrDefault, so a database NULL
                            // becomes 0 for amounts and ids and null for flags. For example, a
                            // NULL @PromoPrice yields PromoPrice 0, which a caller cannot tell
                            // apart from a real zero.
                            vRow = new GetSalePriceAndPromotions
                            {
                                SpecialPriceFound = GetValueOrDefault<string>(specialPriceFoundParameter.Value),
                                PriceType = GetValueOrDefault<string>(priceTypeParameter.Value),
                                AddValue = GetValueOrDefault<decimal>(addValueParameter.Value),
                                NewPrice = GetValueOrDefault<decimal>(newPriceParameter.Value),
                                DefaultWebPrice = GetValueOrDefault<decimal>(defaultWebPriceParameter.Value),
                                BasePrice = GetValueOrDefault<decimal>(basePriceParameter.Value),
                                PromotionPriceFound = GetValueOrDefault<string>(promotionPriceFoundParameter.Value),
                                PricePromotionOfferType = GetValueOrDefault<string>(pricePromotionOfferTypeParameter.Value),
                                PromoPrice = GetValueOrDefault<decimal>(promoPriceParameter.Value),
                                PromoDiscount = GetValueOrDefault<decimal>(promoDiscountParameter.Value),
                                PricePromotionHeaderId = GetValueOrDefault<int>(pricePromotionHeaderIdParameter.Value),
                                PricePromotionId = GetValueOrDefault<int>(pricePromotionIdParameter.Value),
                                PricePromotionLineId = GetValueOrDefault<int>(pricePromotionLineIdParameter.Value),
                                VatPercentage = GetValueOrDefault<decimal>(vatPercentageParameter.Value),
                                InitialPriceExVat = GetValueOrDefault<decimal>(initialPriceExVatParameter.Value),
                                RRPIncVat = GetValueOrDefault<decimal>(RRPIncVatParameter.Value),
								ProductGroup = GetValueOrDefault<string>(productGroupParameter.Value)
							};
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs the connection state first, then the error, before rethrowing to the
                    // caller.
                    logger.Error($"GetSalePriceAndPromomotions : Connection State : {connection.State.ToString()}");
                    logger.Error($"GetSalePriceAndPromomotions : Database error : {ex.GetException()}");
                    throw ex;
                }
                finally
                {
                    // An open connection is disposed here, and the enclosing using disposes it
                    // again on every exit path.
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
            return vRow;
        }

        /// <summary>
        /// Unwraps an output value: DBNull gives default(T), and anything else is unboxed to T. For
        /// example, a boxed 12.50m with T decimal gives 12.50, while a boxed int read as decimal
        /// would throw InvalidCastException.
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
