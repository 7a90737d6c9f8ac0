/*
 * Loads the unit of measurement choices for a product and the user's account from a stored
 * procedure and turns them into MVC select list items. GetUnitOfMeasurements reads each row's
 * Text, Value and Selected columns, and logs then rethrows any failure inside its try.
 * GetUnitOfMeasurementExistsId calls it and turns the first item's Value into an int, or 0 when
 * there are no items.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;

namespace NORDEMEX.eCommerce.Domain.Extensions
{

    public static class UnitOfMeasurementExtension
    {

        public static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the Unit Of Measurements
        /// </summary>
        /// <param name="user"></param>
        /// <param name="productDetailId"></param>
        /// <param name="selectedUnitOfMeasurementId"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetUnitOfMeasurements(User user, int productDetailId, int? selectedUnitOfMeasurementId)
        {
            var selectListItems = new List<SelectListItem>();
            // A null user, or one with an Id of 0 or below, gets an empty list and no database
            // call is made.
            if (user == null || user.Id <= 0)
            {
                return selectListItems;
            }

            // The connection string is read straight from configuration here, so a missing
            // NORDEMEXDbContext entry throws before any query.
            var connectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;

            using (var connection = Connection.CreateSqlConnection(connectionString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[NORDEMEX_eCommerce_GetUnitOfMeasurements]";
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 0;
                        // user.Account must be set; a null Account throws here and goes through
                        // the logging catch below.
                        command.Parameters.Add(new SqlParameter("@AccountId", SqlDbType.Int) { Value = user.Account.Id });
                        command.Parameters.Add(new SqlParameter("@ProductDetailId", SqlDbType.Int) { Value = productDetailId });
                        command.Parameters.Add(new SqlParameter("@SelectedUnitOfMeasurementId", SqlDbType.Int) { Value = selectedUnitOfMeasurementId });

                        // Rows are added in the procedure's order. A DBNull Text gives null, a
                        // DBNull Selected gives false, and a DBNull Value gives an empty string
                        // through ToString.
                        var unitOfMeasurementReader = command.ExecuteReader();
                        while (unitOfMeasurementReader.Read())
                        {
                            selectListItems.Add(new SelectListItem
                            {
                                Text = unitOfMeasurementReader["Text"].GetValueOrDefault<string>(),
                                Value = unitOfMeasurementReader["Value"].ToString(),
                                Selected = unitOfMeasurementReader["Selected"].GetValueOrDefault<bool>()
                            });
                        }
                    }
                }
                catch (Exception exception)
                {
                    logger.Error("GetUnitOfMeasurements : Connection State : " + connection.State.ToString());
                    logger.Error("GetUnitOfMeasurements : Database error : " + exception.GetException());
                    throw exception;
                }
                finally {
                    if (connection.State == ConnectionState.Open) { connection.Dispose(); }
                }
            }


   

            return selectListItems;
        }

        /// <summary>
        /// Returns the first item's Value as an int: rows with Values 5 and 7 give 5, and no rows
        /// give 0. A non-numeric Value makes Convert.ToInt32 throw FormatException, and so does a
        /// DBNull Value read as an empty string.
        /// </summary>
        public static int GetUnitOfMeasurementExistsId(User user, int productDetailId, int? selectedUnitOfMeasurementId)
        {
            var unitOfMeasurementExistsId = 0;
            var unitOfMeasurementItems = GetUnitOfMeasurements(user, productDetailId, selectedUnitOfMeasurementId);
            if (unitOfMeasurementItems.Any())
            {
                unitOfMeasurementExistsId = Convert.ToInt32(unitOfMeasurementItems.FirstOrDefault().Value);
            }

            return unitOfMeasurementExistsId;
        }
    }
}
