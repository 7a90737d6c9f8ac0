/*
 * Exports per-customer product prices from a SQL Server stored procedure into a DataTable whose
 * columns are all strings, without using the Entity Framework context that the base repository
 * receives. ExportPriceByUserVisibility picks the procedure from the back-office system id and
 * passes the customer filters. It copies each result row through GetValueOrDefault, blanking
 * values whose text is exactly "0.00". The connection string is read from application settings
 * when the repository is built, and failures are logged with the connection state before being
 * rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// This explicit Repository extends the Generic Repository
    /// </summary>
    public class PriceDetailRepository : GenericRepository<PriceDetail>, IPriceDetailRepository
    {
        /// <summary>
        /// Read once per instance from the "EcommerceConnection" app setting;
        /// ExportPriceByUserVisibility builds its SqlConnection from it.
        /// </summary>
        string eCommerceConnectionString = System.Configuration.ConfigurationManager.AppSettings["EcommerceConnection"];
        /// <summary>
        /// log4net logger named after this class, used only in the export's catch block.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);		
        #region Constructors

        /// <summary>
        /// The context goes to GenericRepository; the export method works through its own
        /// SqlConnection instead.
        /// </summary>
        public PriceDetailRepository(IODSDbContext context)
            : base(context)
        {
            //Do Nothing
        }

        #endregion

        #region Functions

        public DataTable ExportPriceByUserVisibility(int customerTypeId, int customerId, string userType, bool allBreakQuantity, string boSystemId)		
        {
            using (SqlConnection connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                DataTable tbl = new DataTable();
                // Twenty-three string columns: four product columns, Price, then nine
                // QuantityBreak/PriceValue pairs, in the same order the row values are added
                // below.
                tbl.Columns.Add("ProductDetailId", typeof(string));
                tbl.Columns.Add("ProductDetailCode", typeof(string));
                tbl.Columns.Add("ProductDetailName", typeof(string));
                tbl.Columns.Add("ProductDetailDescription", typeof(string));
                tbl.Columns.Add("Price", typeof(string));
                tbl.Columns.Add("QuantityBreak1", typeof(string));
                tbl.Columns.Add("PriceValue1", typeof(string));
                tbl.Columns.Add("QuantityBreak2", typeof(string));
                tbl.Columns.Add("PriceValue2", typeof(string));
                tbl.Columns.Add("QuantityBreak3", typeof(string));
                tbl.Columns.Add("PriceValue3", typeof(string));
                tbl.Columns.Add("QuantityBreak4", typeof(string));
                tbl.Columns.Add("PriceValue4", typeof(string));
                tbl.Columns.Add("QuantityBreak5", typeof(string));
                tbl.Columns.Add("PriceValue5", typeof(string));
                tbl.Columns.Add("QuantityBreak6", typeof(string));
                tbl.Columns.Add("PriceValue6", typeof(string));
                tbl.Columns.Add("QuantityBreak7", typeof(string));
                tbl.Columns.Add("PriceValue7", typeof(string));
                tbl.Columns.Add("QuantityBreak8", typeof(string));
                tbl.Columns.Add("PriceValue8", typeof(string));
                tbl.Columns.Add("QuantityBreak9", typeof(string));
                tbl.Columns.Add("PriceValue9", typeof(string));
                try
                {
					using (SqlCommand command = connection.CreateCommand())
                    {
						// Matching ignores case and surrounding spaces: " Astute " selects the
						// Astute procedure, "sapb1v1" must otherwise match exactly, and any id
						// containing "sage", such as "Sage300", selects the Sage procedure.
						if (!string.IsNullOrEmpty(boSystemId))
                        {
                            if (boSystemId.Trim().ToLower() == "astute")
                                command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_Astute]";
							else if (boSystemId.Trim().ToLower() == "sapb1v1")
                                command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_SAP]";
							else if (boSystemId.Trim().ToLower().Contains("sage"))
                                command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_Sage]";
						}
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.Parameters.Add(new SqlParameter("@AccountId", SqlDbType.Int) { Value = customerId });
                        command.Parameters.Add(new SqlParameter("@CustomerTypeId", SqlDbType.Int) { Value = customerTypeId });
                        command.Parameters.Add(new SqlParameter("@UserType", SqlDbType.Char, 1) { Value = userType });
                        command.Parameters.Add(new SqlParameter("@AllQuantity", SqlDbType.Bit) { Value = allBreakQuantity });
                        // Zero makes the command wait without a time limit instead of the default
                        // 30 seconds.
                        command.CommandTimeout = 0;
                        command.ExecuteNonQuery();
                        SqlDataReader Rd = command.ExecuteReader();
						while (Rd.Read())
						{
							// Values are passed by position and must stay in the column order
							// defined above. Text of exactly "0.00" becomes an empty string,
							// DBNull becomes null, and anything else is kept: "12.50" stays
							// "12.50", while "0" or "0.0000" are not blanked.
							tbl.Rows.Add(GetValueOrDefault<string>(Rd["ProductDetailId"]),
									GetValueOrDefault<string>(Rd["ProductDetailCode"]),
									GetValueOrDefault<string>(Rd["ProductDetailName"]),
									GetValueOrDefault<string>(Rd["ProductDetailDescription"]),
									GetValueOrDefault<string>(Rd["Price"].ToString() == "0.00" ? string.Empty : Rd["Price"]),
									GetValueOrDefault<string>(Rd["QuantityBreak1"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak1"]),
									GetValueOrDefault<string>(Rd["PriceValue1"].ToString() == "0.00" ? string.Empty : Rd["PriceValue1"]),
									GetValueOrDefault<string>(Rd["QuantityBreak2"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak2"]),
									GetValueOrDefault<string>(Rd["PriceValue2"].ToString() == "0.00" ? string.Empty : Rd["PriceValue2"]),
									GetValueOrDefault<string>(Rd["QuantityBreak3"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak3"]),
									GetValueOrDefault<string>(Rd["PriceValue3"].ToString() == "0.00" ? string.Empty : Rd["PriceValue3"]),
									GetValueOrDefault<string>(Rd["QuantityBreak4"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak4"]),
									GetValueOrDefault<string>(Rd["PriceValue4"].ToString() == "0.00" ? string.Empty : Rd["PriceValue4"]),
									GetValueOrDefault<string>(Rd["QuantityBreak5"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak5"]),
									GetValueOrDefault<string>(Rd["PriceValue5"].ToString() == "0.00" ? string.Empty : Rd["PriceValue5"]),
									GetValueOrDefault<string>(Rd["QuantityBreak6"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak6"]),
									GetValueOrDefault<string>(Rd["PriceValue6"].ToString() == "0.00" ? string.Empty : Rd["PriceValue6"]),
									GetValueOrDefault<string>(Rd["QuantityBreak7"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak7"]),
									GetValueOrDefault<string>(Rd["PriceValue7"].ToString() == "0.00" ? string.Empty : Rd["PriceValue7"]),
									GetValueOrDefault<string>(Rd["QuantityBreak8"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak8"]),
									GetValueOrDefault<string>(Rd["PriceValue8"].ToString() == "0.00" ? string.Empty : Rd["PriceValue8"]),
									GetValueOrDefault<string>(Rd["QuantityBreak9"].ToString() == "0.00" ? string.Empty : Rd["QuantityBreak9"]),
									GetValueOrDefault<string>(Rd["PriceValue9"].ToString() == "0.00" ? string.Empty : Rd["PriceValue9"]));
						}
						// The reader is closed before the table is returned; the command and
						// connection are released by their using blocks.
						Rd.Close();
						return tbl;
                    }
                }
                catch (Exception ex)
                {
					// Logging the state shows whether the failure came before or after the
					// connection opened; the next entry prefers the inner exception's text over
					// the outer one.
					logger.Error("Export Prices by User Visibility: Connection State : " + connection.State.ToString());
					logger.Error("Export Prices by User Visibility Id : " + customerTypeId + " : Database error : " + (ex.InnerException?.ToString() ?? ex.ToString()));
                    throw ex;
                }
                finally
                {
					// Disposes only an open connection here; the enclosing using disposes it in
					// every case.
					if (connection.State == System.Data.ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }

        /// <summary>
        /// DBNull becomes default(T), which is null for string; any other value is cast directly
        /// with no conversion, so a non-string column value throws InvalidCastException when T is
        /// string.
        /// </summary>
        protected static T GetValueOrDefault<T>(Object value)
        {
            if (value == DBNull.Value)
                return default(T);
            else
                return (T)value;
        }

        #endregion
    }
}
