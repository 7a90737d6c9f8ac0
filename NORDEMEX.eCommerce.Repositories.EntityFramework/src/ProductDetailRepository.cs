/*
 * Runs product maintenance and export work against the eCommerce SQL Server database by calling
 * stored procedures directly through ADO.NET. The inherited repository context is not used for
 * this. Every method follows the same shape: create a connection from the caller's connection
 * string, build a stored-procedure command with no timeout, execute it, and release the connection
 * in a finally block. The void update methods rethrow failures, while the slug and index methods
 * log them and report false. The two export methods log and rethrow. The exports copy each result
 * row, by column position, into a DataTable whose string columns they declare first.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using system = System;
using configurationManager = System.Configuration.ConfigurationManager;
using NORDEMEX.eCommerce.Domain.Extensions;
using System.Reflection;
using log4net;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    #region ProductDetailRepository class
    /// <summary>
    /// Repository for ProductDetail entities. It inherits the generic context-based repository, but
    /// every method shown here works through a connection string passed in on each call instead of
    /// that context. Callers therefore choose, per operation, which database the stored procedures
    /// run against.
    /// </summary>
    public class ProductDetailRepository : GenericRepository<ProductDetail>, IProductDetailRepository
    {
        /// <summary>
        /// log4net logger named after this class. While the field initializer runs,
        /// MethodBase.GetCurrentMethod().DeclaringType resolves to ProductDetailRepository, so
        /// entries are filed under this type's full name. It is written to only from catch blocks:
        /// in the three bool-returning methods and the two export methods.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Hands the context to GenericRepository. None of the methods in this class read it, so a
        /// context pointing at another database does not change where these methods run their SQL.
        /// </summary>
        public ProductDetailRepository(IODSDbContext context)
           : base(context)
        {
        }

        #region UpdateProductDetailStockAvailableFlag
        public void UpdateProductDetailStockAvailableFlag(string eCommerceConnectionString, int messageId)
        {
            // No Open call appears anywhere in this class, and SqlCommand execution requires an
            // open connection. The factory must therefore return the connection already open. The
            // using block disposes it when the method exits by any path, including an exception.
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                // The try covers only command creation and execution. An exception from
                // CreateSqlConnection on the line above happens before it, so it never reaches
                // this catch or finally and propagates unchanged.
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        // Schema-qualified procedure name. Because of CommandType.StoredProcedure
                        // below, ADO.NET sends it as a procedure call with the parameter
                        // collection rather than as SQL text.
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Update_ProductDetail_StockAvailableFlag]";
                        // The SqlParameter(string, object) constructor infers the SQL type from
                        // the boxed value, so messageId goes out as an int parameter.
                        command.Parameters.Add(new SqlParameter("@MessageId", messageId));
                        command.CommandType = CommandType.StoredProcedure;
                        // In ADO.NET a timeout of zero means no limit. A slow procedure therefore
                        // blocks this thread until it finishes or the connection fails, instead of
                        // failing after the 30-second default.
                        command.CommandTimeout = 0;

                        // Blocks until the procedure completes. The returned affected-row count is
                        // not used.
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // Rethrown to the caller without logging. The finally block below still runs
                    // before the exception leaves the method.
                    throw ex;
                }
                finally
                {
                    // Disposes only while the connection is still open. The enclosing using
                    // disposes it again on exit, and SqlConnection allows repeated Dispose calls,
                    // so a connection left in any other state is still released.
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }

        }
        #endregion

        #region UpdateBestSellingProduct
        /// <summary>
        /// Executes a stored procedure that takes no parameters and ignores its row count. As with
        /// the stock-flag update, failures reach the caller as exceptions and nothing is logged
        /// here.
        /// </summary>
        public void UpdateBestSellingProduct(string eCommerceConnectionString)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_GetProductItemFORmORderLine]";
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // Same rethrow as the other void update methods: the caller sees the exception
                    // object caught here, and no log entry is written.
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }

        }
        #endregion

        #region UpdateProductIsOnPromotionFlag
        /// <summary>
        /// Runs the promotion-flag procedure with no parameters, so nothing from the caller narrows
        /// what it does. Exceptions reach the caller, and there is no return value to report how
        /// much was changed.
        /// </summary>
        public void UpdateProductIsOnPromotionFlag(string eCommerceConnectionString)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag]";
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }

        }
        #endregion

        #region GenerateProductSlugs
        /// <summary>
        /// Runs the slug-generation procedure and turns the outcome into a flag. It returns true
        /// once ExecuteNonQuery returns, and false after any exception inside the try, which is
        /// logged with the method name. Callers must check the result, because those failures do
        /// not surface as exceptions. A failure while creating the connection still throws, since
        /// that call sits outside the try.
        /// </summary>
        public bool GenerateProductSlugs(string eCommerceConnectionString)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        // Unqualified procedure name. SQL Server resolves it through the caller's
                        // default schema and then dbo, unlike the bracketed dbo names used by the
                        // update methods above.
                        command.CommandText = "Sp_NORDEMEX_eCommerce_Generate_ProductSlugs";
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();
                    }
                    // Reached only after ExecuteNonQuery returned without throwing. The finally
                    // block runs before the value is handed back.
                    return true;
                }
                catch (Exception ex)
                {
                    // ex.ToString() includes the exception type, message, stack trace and any
                    // inner exceptions. The log therefore keeps the SQL Server error detail that
                    // the false return discards.
                    logger.Error("GenerateProductSlugs : " + ex.ToString());
                    return false;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }
        #endregion

        #region ReBuildSearchIndex
        /// <summary>
        /// Runs the index-rebuild procedure under the same contract as GenerateProductSlugs. It
        /// returns true on success, or false plus an error log entry on any failure inside the try.
        /// With CommandTimeout 0, the calling thread waits for however long the rebuild takes.
        /// </summary>
        public bool ReBuildSearchIndex(string eCommerceConnectionString)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "Sp_NORDEMEX_eCommerce_ReBuildIndex";
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The prefix identifies which bool-returning method failed. All three share
                    // one logger and write the same style of message.
                    logger.Error("ReBuildSearchIndex : " + ex.ToString());
                    return false;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }
        #endregion

        #region UpdateProductSlugs
        /// <summary>
        /// Normalises a comma-separated id list and passes it to the slug-update procedure. Null or
        /// empty input counts as nothing to do and returns true without executing anything, though
        /// the connection has already been created by then. Otherwise it follows
        /// GenerateProductSlugs: true after execution, or false with a log entry on failure.
        /// </summary>
        public bool UpdateProductSlugs(string eCommerceConnectionString, string productIds)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    // Only null and the empty string short-circuit here. A whitespace-only value
                    // such as "  " passes through the steps below unchanged and is sent to the
                    // procedure as "  ".
                    if (String.IsNullOrEmpty(productIds))
                        return true;

                    // Removes every trailing comma and then repeated ids. Example: "12,7,12,,"
                    // trims to "12,7,12", splits into 12, 7, 12, keeps 12 and 7, and becomes
                    // "12,7". Entries are compared as exact strings, so " 7" and "7" both survive.
                    // The empty entry in "12,,7" is kept, giving "12,,7".
                    productIds = string.Join(",", productIds.TrimEnd(',').Split(',').Distinct().ToList());
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "Sp_NORDEMEX_eCommerce_Update_ProductSlug";
                        // The list travels as one string parameter whose SQL type ADO.NET infers
                        // from the value. An input made only of commas, such as ",,", arrives here
                        // as an empty string, because the emptiness check ran before the trim.
                        command.Parameters.Add(new SqlParameter("@ProductIds", productIds));
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Logged and swallowed like the other slug method. The id list is not written
                    // to the log, so the entry alone does not show which products were involved.
                    logger.Error("UpdateProductSlugs : " + ex.ToString());
                    return false;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }
        #endregion

        #region ExportProducts
        /// <summary>
        /// Builds an in-memory export of the rows the export procedure returns for one BOSystemId.
        /// It declares 115 string columns, runs the procedure, and copies each row into the table
        /// with the first column fixed to "U". The table is returned only when every row was read.
        /// On failure it logs the connection state and the error and then rethrows, so a caller
        /// never receives a partly filled table.
        /// </summary>
        public DataTable ExportProducts(string eCommerceConnectionString, string BOSystemId)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                // The columns are declared before the query runs, so their order is fixed here. It
                // must stay in step with the positional Rows.Add below. Inserting, removing or
                // reordering a column on one side only shifts every later value into the wrong
                // column.
                DataTable productExportDataTable = new DataTable();
                // UpdateType has no matching result column. Every row receives the literal "U" for
                // it.
                productExportDataTable.Columns.Add("UpdateType", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailCode", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailName", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailDescription", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailDescription2", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailSKUCode", typeof(string));
                productExportDataTable.Columns.Add("ProductGenericCode", typeof(string));
                productExportDataTable.Columns.Add("ProductGenericName", typeof(string));
                productExportDataTable.Columns.Add("ProductGenericDescription", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailStockAvailableFlag", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailHyperLink", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailTaxValue", typeof(string));
                productExportDataTable.Columns.Add("ProductType", typeof(string));
                productExportDataTable.Columns.Add("DvpProductCode", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailAvailableForSaleFlag", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailGenericDefaultFlag", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailActiveFlag", typeof(string));
                productExportDataTable.Columns.Add("Discontinued", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailBOExistsFlag", typeof(string));
                productExportDataTable.Columns.Add("Colour", typeof(string));
                productExportDataTable.Columns.Add("Size", typeof(string));
                productExportDataTable.Columns.Add("Configuration", typeof(string));
                productExportDataTable.Columns.Add("Brand", typeof(string));
                productExportDataTable.Columns.Add("SaleUnit", typeof(string));
                productExportDataTable.Columns.Add("CaseSize", typeof(string));
                productExportDataTable.Columns.Add("Weight", typeof(string));
                productExportDataTable.Columns.Add("Volume", typeof(string));
                productExportDataTable.Columns.Add("Height", typeof(string));
                productExportDataTable.Columns.Add("Width", typeof(string));
                productExportDataTable.Columns.Add("Length", typeof(string));
                productExportDataTable.Columns.Add("TextField1", typeof(string));
                productExportDataTable.Columns.Add("TextField2", typeof(string));
                productExportDataTable.Columns.Add("TextField3", typeof(string));
                productExportDataTable.Columns.Add("TextField4", typeof(string));
                productExportDataTable.Columns.Add("Style", typeof(string));
                productExportDataTable.Columns.Add("GtinNumber", typeof(string));
                productExportDataTable.Columns.Add("SizeGrouping", typeof(string));
                productExportDataTable.Columns.Add("MainImage", typeof(string));
                productExportDataTable.Columns.Add("AltImage1", typeof(string));
                productExportDataTable.Columns.Add("AltImage2", typeof(string));
                productExportDataTable.Columns.Add("AltImage3", typeof(string));
                // This name, as spelled, is used both as the table column and as the reader key
                // below. Changing it in one place only breaks that column's lookup or its header.
                productExportDataTable.Columns.Add("ProductSpecifciationDoc", typeof(string));
                productExportDataTable.Columns.Add("ProductManualDocument", typeof(string));
                productExportDataTable.Columns.Add("ProductOtherDocument", typeof(string));
                productExportDataTable.Columns.Add("ProductBOCode", typeof(string));
                productExportDataTable.Columns.Add("TypeofGood", typeof(string));
                productExportDataTable.Columns.Add("Group", typeof(string));
                productExportDataTable.Columns.Add("SubGroup", typeof(string));
                // Prices, like every column here, are typed string. Consumers of the table get
                // text and must parse it before doing arithmetic.
                productExportDataTable.Columns.Add("TradePrice", typeof(string));
                productExportDataTable.Columns.Add("CostPrice", typeof(string));
                productExportDataTable.Columns.Add("RRPrice", typeof(string));
                productExportDataTable.Columns.Add("AssociateProducts", typeof(string));
                productExportDataTable.Columns.Add("SubstituteProducts", typeof(string));
                // Twelve filter pairs follow, interleaved so that each FilterTypeN is immediately
                // followed by its FilterValN. The row values below use the same interleaving.
                productExportDataTable.Columns.Add("FilterType1", typeof(string));
                productExportDataTable.Columns.Add("FilterVal1", typeof(string));
                productExportDataTable.Columns.Add("FilterType2", typeof(string));
                productExportDataTable.Columns.Add("FilterVal2", typeof(string));
                productExportDataTable.Columns.Add("FilterType3", typeof(string));
                productExportDataTable.Columns.Add("FilterVal3", typeof(string));
                productExportDataTable.Columns.Add("FilterType4", typeof(string));
                productExportDataTable.Columns.Add("FilterVal4", typeof(string));
                productExportDataTable.Columns.Add("FilterType5", typeof(string));
                productExportDataTable.Columns.Add("FilterVal5", typeof(string));
                productExportDataTable.Columns.Add("FilterType6", typeof(string));
                productExportDataTable.Columns.Add("FilterVal6", typeof(string));
                productExportDataTable.Columns.Add("FilterType7", typeof(string));
                productExportDataTable.Columns.Add("FilterVal7", typeof(string));
                productExportDataTable.Columns.Add("FilterType8", typeof(string));
                productExportDataTable.Columns.Add("FilterVal8", typeof(string));
                productExportDataTable.Columns.Add("FilterType9", typeof(string));
                productExportDataTable.Columns.Add("FilterVal9", typeof(string));
                productExportDataTable.Columns.Add("FilterType10", typeof(string));
                productExportDataTable.Columns.Add("FilterVal10", typeof(string));
                productExportDataTable.Columns.Add("FilterType11", typeof(string));
                productExportDataTable.Columns.Add("FilterVal11", typeof(string));
                productExportDataTable.Columns.Add("FilterType12", typeof(string));
                productExportDataTable.Columns.Add("FilterVal12", typeof(string));
                productExportDataTable.Columns.Add("ItemVisible1", typeof(string));
                productExportDataTable.Columns.Add("ItemVisible2", typeof(string));
                productExportDataTable.Columns.Add("ItemVisible3", typeof(string));
                productExportDataTable.Columns.Add("ItemVisible4", typeof(string));
                productExportDataTable.Columns.Add("ItemVisible5", typeof(string));
                productExportDataTable.Columns.Add("MetaTitle", typeof(string));
                productExportDataTable.Columns.Add("MetaDesc", typeof(string));
                productExportDataTable.Columns.Add("MetaKeyword", typeof(string));
                productExportDataTable.Columns.Add("AType1", typeof(string));
                productExportDataTable.Columns.Add("AdGroup1", typeof(string));
                productExportDataTable.Columns.Add("AType2", typeof(string));
                productExportDataTable.Columns.Add("AdGroup2", typeof(string));
                productExportDataTable.Columns.Add("AType3", typeof(string));
                productExportDataTable.Columns.Add("AdGroup3", typeof(string));
                productExportDataTable.Columns.Add("ProductBOGroup", typeof(string));
                productExportDataTable.Columns.Add("ProductBOSupplierCode", typeof(string));
                productExportDataTable.Columns.Add("ProductBOSupplierName", typeof(string));
                productExportDataTable.Columns.Add("ProductBOManager", typeof(string));
                // Ten analysis code/description pairs numbered 0 to 9, declared in the same paired
                // order as the values read below.
                productExportDataTable.Columns.Add("ProductBOAnalysisCode0", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription0", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode1", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription1", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode2", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription2", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode3", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription3", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode4", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription4", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode5", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription5", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode6", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription6", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode7", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription7", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode8", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription8", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisCode9", typeof(string));
                productExportDataTable.Columns.Add("ProductBOAnalysisDescription9", typeof(string));

                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_ExportProducts]";
                        command.CommandType = CommandType.StoredProcedure;
                        // NVarChar with no Size set, so ADO.NET sizes the parameter from the
                        // value. BOSystemId is passed exactly as given, with no conversion of null
                        // to DBNull in this method.
                        command.Parameters.Add(new SqlParameter { ParameterName = "@BOSystemId", SqlDbType = SqlDbType.NVarChar, Value = BOSystemId });
                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();

                        // reading the data
                        SqlDataReader reader = command.ExecuteReader();
                        // Read advances one row per call and returns false after the last one. An
                        // empty result leaves the table with its columns and no rows, and that
                        // empty table is returned.
                        while (reader.Read())
                        {
                            // Rows.Add(params object[]) fills columns by position, not by name:
                            // 115 values for 115 columns. A reader["name"] lookup throws
                            // IndexOutOfRangeException if the result set lacks that column, which
                            // aborts the whole export through the catch below. Each raw value goes
                            // through the GetValueOrDefault<string> extension before it is stored.
                            productExportDataTable.Rows.Add(
                            "U",
                            reader["ProductDetailCode"].GetValueOrDefault<string>(),
                            reader["ProductDetailName"].GetValueOrDefault<string>(),
                            reader["ProductDetailDescription"].GetValueOrDefault<string>(),
                            reader["ProductDetailDescription2"].GetValueOrDefault<string>(),
                            reader["ProductDetailSKUCode"].GetValueOrDefault<string>(),
                            reader["ProductGenericCode"].GetValueOrDefault<string>(),
                            reader["ProductGenericName"].GetValueOrDefault<string>(),
                            reader["ProductGenericDescription"].GetValueOrDefault<string>(),
                            reader["ProductDetailStockAvailableFlag"].GetValueOrDefault<string>(),
                            reader["ProductDetailHyperLink"].GetValueOrDefault<string>(),
                            reader["ProductDetailTaxValue"].GetValueOrDefault<string>(),
                            reader["ProductType"].GetValueOrDefault<string>(),
                            reader["DvpProductCode"].GetValueOrDefault<string>(),
                            reader["ProductDetailAvailableForSaleFlag"].GetValueOrDefault<string>(),
                            reader["ProductDetailGenericDefaultFlag"].GetValueOrDefault<string>(),
                            reader["ProductDetailActiveFlag"].GetValueOrDefault<string>(),
                            reader["Discontinued"].GetValueOrDefault<string>(),
                            reader["ProductDetailBOExistsFlag"].GetValueOrDefault<string>(),
                            reader["Colour"].GetValueOrDefault<string>(),
                            reader["Size"].GetValueOrDefault<string>(),
                            reader["Configuration"].GetValueOrDefault<string>(),
                            reader["Brand"].GetValueOrDefault<string>(),
                            reader["SaleUnit"].GetValueOrDefault<string>(),
                            reader["CaseSize"].GetValueOrDefault<string>(),
                            reader["Weight"].GetValueOrDefault<string>(),
                            reader["Volume"].GetValueOrDefault<string>(),
                            reader["Height"].GetValueOrDefault<string>(),
                            reader["Width"].GetValueOrDefault<string>(),
                            reader["Length"].GetValueOrDefault<string>(),
                            reader["TextField1"].GetValueOrDefault<string>(),
                            reader["TextField2"].GetValueOrDefault<string>(),
                            reader["TextField3"].GetValueOrDefault<string>(),
                            reader["TextField4"].GetValueOrDefault<string>(),
                            reader["Style"].GetValueOrDefault<string>(),
                            reader["GtinNumber"].GetValueOrDefault<string>(),
                            reader["SizeGrouping"].GetValueOrDefault<string>(),
                            reader["MainImage"].GetValueOrDefault<string>(),
                            reader["AltImage1"].GetValueOrDefault<string>(),
                            reader["AltImage2"].GetValueOrDefault<string>(),
                            reader["AltImage3"].GetValueOrDefault<string>(),
                            reader["ProductSpecifciationDoc"].GetValueOrDefault<string>(),
                            reader["ProductManualDocument"].GetValueOrDefault<string>(),
                            reader["ProductOtherDocument"].GetValueOrDefault<string>(),
                            reader["ProductBOCode"].GetValueOrDefault<string>(),
                            reader["TypeofGood"].GetValueOrDefault<string>(),
                            reader["Group"].GetValueOrDefault<string>(),
                            reader["SubGroup"].GetValueOrDefault<string>(),
                            reader["TradePrice"].GetValueOrDefault<string>(),
                            reader["CostPrice"].GetValueOrDefault<string>(),
                            reader["RRPrice"].GetValueOrDefault<string>(),
                            reader["AssociateProducts"].GetValueOrDefault<string>(),
                            reader["SubstituteProducts"].GetValueOrDefault<string>(),
                            reader["FilterType1"].GetValueOrDefault<string>(),
                            reader["FilterVal1"].GetValueOrDefault<string>(),
                            reader["FilterType2"].GetValueOrDefault<string>(),
                            reader["FilterVal2"].GetValueOrDefault<string>(),
                            reader["FilterType3"].GetValueOrDefault<string>(),
                            reader["FilterVal3"].GetValueOrDefault<string>(),
                            reader["FilterType4"].GetValueOrDefault<string>(),
                            reader["FilterVal4"].GetValueOrDefault<string>(),
                            reader["FilterType5"].GetValueOrDefault<string>(),
                            reader["FilterVal5"].GetValueOrDefault<string>(),
                            reader["FilterType6"].GetValueOrDefault<string>(),
                            reader["FilterVal6"].GetValueOrDefault<string>(),
                            reader["FilterType7"].GetValueOrDefault<string>(),
                            reader["FilterVal7"].GetValueOrDefault<string>(),
                            reader["FilterType8"].GetValueOrDefault<string>(),
                            reader["FilterVal8"].GetValueOrDefault<string>(),
                            reader["FilterType9"].GetValueOrDefault<string>(),
                            reader["FilterVal9"].GetValueOrDefault<string>(),
                            reader["FilterType10"].GetValueOrDefault<string>(),
                            reader["FilterVal10"].GetValueOrDefault<string>(),
                            reader["FilterType11"].GetValueOrDefault<string>(),
                            reader["FilterVal11"].GetValueOrDefault<string>(),
                            reader["FilterType12"].GetValueOrDefault<string>(),
                            reader["FilterVal12"].GetValueOrDefault<string>(),
                            reader["ItemVisible1"].GetValueOrDefault<string>(),
                            reader["ItemVisible2"].GetValueOrDefault<string>(),
                            reader["ItemVisible3"].GetValueOrDefault<string>(),
                            reader["ItemVisible4"].GetValueOrDefault<string>(),
                            reader["ItemVisible5"].GetValueOrDefault<string>(),
                            reader["MetaTitle"].GetValueOrDefault<string>(),
                            reader["MetaDesc"].GetValueOrDefault<string>(),
                            reader["MetaKeyword"].GetValueOrDefault<string>(),
                            reader["AType1"].GetValueOrDefault<string>(),
                            reader["AdGroup1"].GetValueOrDefault<string>(),
                            reader["AType2"].GetValueOrDefault<string>(),
                            reader["AdGroup2"].GetValueOrDefault<string>(),
                            reader["AType3"].GetValueOrDefault<string>(),
                            reader["AdGroup3"].GetValueOrDefault<string>(),
                            reader["ProductBOGroup"].GetValueOrDefault<string>(),
                            reader["ProductBOSupplierCode"].GetValueOrDefault<string>(),
                            reader["ProductBOSupplierName"].GetValueOrDefault<string>(),
                            reader["ProductBOManager"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode0"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription0"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode1"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription1"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode2"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription2"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode3"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription3"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode4"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription4"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode5"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription5"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode6"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription6"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode7"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription7"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode8"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription8"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisCode9"].GetValueOrDefault<string>(),
                            reader["ProductBOAnalysisDescription9"].GetValueOrDefault<string>());
                        }
                        // Closes the reader so that no result set is still open on the connection
                        // when the finally block runs.
                        reader.Close();

                        // The return happens inside the try, so the finally block and the using
                        // dispose the connection before the caller gets the table. A DataTable
                        // holds no link to the connection, so it stays usable afterwards.
                        return productExportDataTable;
                    }
                }
                catch (Exception ex)
                {
                    // The state is read at catch time, before the finally block disposes the
                    // connection.
                    logger.Error("ExportProducts : Connection State : " + connection.State.ToString());
                    // Logs only the inner exception when there is one, otherwise the whole
                    // exception. When an inner exception exists, the outer exception's own message
                    // and stack trace are left out of this entry.
                    logger.Error("ExportProducts : Database error : " + (ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString()));
                    // Rethrown after logging, unlike the bool-returning methods. Export failures
                    // must be caught by the caller.
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }
        #endregion

        #region ExportProductsByUserVisibility
        /// <summary>
        /// Builds a narrower, per-customer export of 75 string columns. It has no UpdateType
        /// column, uses CustomerPrice in place of TradePrice, CostPrice and RRPrice, and adds
        /// ProductDetailSlug at the end. Rows come from the visibility procedure, called with
        /// customer type, customer id, user type and site URL. Error handling matches
        /// ExportProducts: log the connection state and error, then rethrow.
        /// </summary>
        public DataTable ExportProductsByUserVisibility(string eCommerceConnectionString, int customerTypeId, int customerId, string userType, string siteURL)
        {
            using (var connection = Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                // Same positional contract as ExportProducts: the column order declared here must
                // match the order of values passed to Rows.Add below, value for value.
                DataTable productExportDataTable = new DataTable();
                productExportDataTable.Columns.Add("ProductDetailCode", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailName", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailDescription", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailDescription2", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailSKUCode", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailStockAvailableFlag", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailHyperLink", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailTaxValue", typeof(string));
                productExportDataTable.Columns.Add("ProductType", typeof(string));
                productExportDataTable.Columns.Add("DvpProductCode", typeof(string));
                productExportDataTable.Columns.Add("ProductDetailAvailableForSaleFlag", typeof(string));
                productExportDataTable.Columns.Add("Colour", typeof(string));
                productExportDataTable.Columns.Add("Size", typeof(string));
                productExportDataTable.Columns.Add("Configuration", typeof(string));
                productExportDataTable.Columns.Add("Brand", typeof(string));
                productExportDataTable.Columns.Add("SaleUnit", typeof(string));
                productExportDataTable.Columns.Add("CaseSize", typeof(string));
                productExportDataTable.Columns.Add("Weight", typeof(string));
                productExportDataTable.Columns.Add("Volume", typeof(string));
                productExportDataTable.Columns.Add("Height", typeof(string));
                productExportDataTable.Columns.Add("Width", typeof(string));
                productExportDataTable.Columns.Add("Length", typeof(string));
                productExportDataTable.Columns.Add("TextField1", typeof(string));
                productExportDataTable.Columns.Add("TextField2", typeof(string));
                productExportDataTable.Columns.Add("TextField3", typeof(string));
                productExportDataTable.Columns.Add("TextField4", typeof(string));
                productExportDataTable.Columns.Add("Style", typeof(string));
                productExportDataTable.Columns.Add("GtinNumber", typeof(string));
                productExportDataTable.Columns.Add("SizeGrouping", typeof(string));
                productExportDataTable.Columns.Add("MainImage", typeof(string));
                productExportDataTable.Columns.Add("AltImage1", typeof(string));
                productExportDataTable.Columns.Add("AltImage2", typeof(string));
                productExportDataTable.Columns.Add("AltImage3", typeof(string));
                productExportDataTable.Columns.Add("ProductSpecifciationDoc", typeof(string));
                productExportDataTable.Columns.Add("ProductManualDocument", typeof(string));
                productExportDataTable.Columns.Add("ProductOtherDocument", typeof(string));
                productExportDataTable.Columns.Add("TypeofGood", typeof(string));
                productExportDataTable.Columns.Add("Group", typeof(string));
                productExportDataTable.Columns.Add("SubGroup", typeof(string));
                // The only price column in this table. It is read from the result set like the
                // others, so any per-customer price comes from the procedure, not from this
                // method.
                productExportDataTable.Columns.Add("CustomerPrice", typeof(string));
                productExportDataTable.Columns.Add("AssociateProducts", typeof(string));
                productExportDataTable.Columns.Add("FilterType1", typeof(string));
                productExportDataTable.Columns.Add("FilterVal1", typeof(string));
                productExportDataTable.Columns.Add("FilterType2", typeof(string));
                productExportDataTable.Columns.Add("FilterVal2", typeof(string));
                productExportDataTable.Columns.Add("FilterType3", typeof(string));
                productExportDataTable.Columns.Add("FilterVal3", typeof(string));
                productExportDataTable.Columns.Add("FilterType4", typeof(string));
                productExportDataTable.Columns.Add("FilterVal4", typeof(string));
                productExportDataTable.Columns.Add("FilterType5", typeof(string));
                productExportDataTable.Columns.Add("FilterVal5", typeof(string));
                productExportDataTable.Columns.Add("FilterType6", typeof(string));
                productExportDataTable.Columns.Add("FilterVal6", typeof(string));
                productExportDataTable.Columns.Add("FilterType7", typeof(string));
                productExportDataTable.Columns.Add("FilterVal7", typeof(string));
                productExportDataTable.Columns.Add("FilterType8", typeof(string));
                productExportDataTable.Columns.Add("FilterVal8", typeof(string));
                productExportDataTable.Columns.Add("FilterType9", typeof(string));
                productExportDataTable.Columns.Add("FilterVal9", typeof(string));
                productExportDataTable.Columns.Add("FilterType10", typeof(string));
                productExportDataTable.Columns.Add("FilterVal10", typeof(string));
                productExportDataTable.Columns.Add("FilterType11", typeof(string));
                productExportDataTable.Columns.Add("FilterVal11", typeof(string));
                productExportDataTable.Columns.Add("FilterType12", typeof(string));
                productExportDataTable.Columns.Add("FilterVal12", typeof(string));
                productExportDataTable.Columns.Add("MetaTitle", typeof(string));
                productExportDataTable.Columns.Add("MetaDesc", typeof(string));
                productExportDataTable.Columns.Add("MetaKeyword", typeof(string));
                productExportDataTable.Columns.Add("AType1", typeof(string));
                productExportDataTable.Columns.Add("AdGroup1", typeof(string));
                productExportDataTable.Columns.Add("AType2", typeof(string));
                productExportDataTable.Columns.Add("AdGroup2", typeof(string));
                productExportDataTable.Columns.Add("AType3", typeof(string));
                productExportDataTable.Columns.Add("AdGroup3", typeof(string));
                // ProductDetailSlug is both the last column and the last value in Rows.Add. Adding
                // a column after it needs a matching value appended there too.
                productExportDataTable.Columns.Add("ProductDetailSlug", typeof(string));
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_ExportProductsByCustomerVisibility]";
                        command.CommandType = CommandType.StoredProcedure;
                        // Both ids are sent as explicit SqlDbType.Int values. Nothing here checks
                        // them, so 0 or a negative id goes to the procedure as is.
                        command.Parameters.Add(new SqlParameter { ParameterName = "@CustomerTypeId", SqlDbType = SqlDbType.Int, Value = customerTypeId });
                        command.Parameters.Add(new SqlParameter { ParameterName = "@CustomerId", SqlDbType = SqlDbType.Int, Value = customerId });
                        // Fixed Char of size 1. SqlParameter truncates a longer string to Size, so
                        // "AB" is sent as "A" and only the first character of userType reaches the
                        // procedure.
                        command.Parameters.Add(new SqlParameter { ParameterName = "@UserType", SqlDbType = SqlDbType.Char, Size = 1, Value = userType });
                        // Capped at 250 characters. A longer siteURL is truncated to its first 250
                        // characters before sending rather than rejected.
                        command.Parameters.Add(new SqlParameter { ParameterName = "@SiteURL", SqlDbType = SqlDbType.NVarChar, Size = 250, Value = siteURL });

                        command.CommandTimeout = 0;

                        command.ExecuteNonQuery();

                        // reading the data
                        SqlDataReader reader = command.ExecuteReader();
                        // An empty result yields the 75 declared columns with no rows, and that
                        // table is still returned.
                        while (reader.Read())
                        {
                            // 75 positional values, one per declared column. Unlike ExportProducts
                            // there is no constant first value, because this table has no
                            // UpdateType column.
                            productExportDataTable.Rows.Add(
                            reader["ProductDetailCode"].GetValueOrDefault<string>(),
                            reader["ProductDetailName"].GetValueOrDefault<string>(),
                            reader["ProductDetailDescription"].GetValueOrDefault<string>(),
                            reader["ProductDetailDescription2"].GetValueOrDefault<string>(),
                            reader["ProductDetailSKUCode"].GetValueOrDefault<string>(),
                            reader["ProductDetailStockAvailableFlag"].GetValueOrDefault<string>(),
                            reader["ProductDetailHyperLink"].GetValueOrDefault<string>(),
                            reader["ProductDetailTaxValue"].GetValueOrDefault<string>(),
                            reader["ProductType"].GetValueOrDefault<string>(),
                            reader["DvpProductCode"].GetValueOrDefault<string>(),
                            reader["ProductDetailAvailableForSaleFlag"].GetValueOrDefault<string>(),
                            reader["Colour"].GetValueOrDefault<string>(),
                            reader["Size"].GetValueOrDefault<string>(),
                            reader["Configuration"].GetValueOrDefault<string>(),
                            reader["Brand"].GetValueOrDefault<string>(),
                            reader["SaleUnit"].GetValueOrDefault<string>(),
                            reader["CaseSize"].GetValueOrDefault<string>(),
                            reader["Weight"].GetValueOrDefault<string>(),
                            reader["Volume"].GetValueOrDefault<string>(),
                            reader["Height"].GetValueOrDefault<string>(),
                            reader["Width"].GetValueOrDefault<string>(),
                            reader["Length"].GetValueOrDefault<string>(),
                            reader["TextField1"].GetValueOrDefault<string>(),
                            reader["TextField2"].GetValueOrDefault<string>(),
                            reader["TextField3"].GetValueOrDefault<string>(),
                            reader["TextField4"].GetValueOrDefault<string>(),
                            reader["Style"].GetValueOrDefault<string>(),
                            reader["GtinNumber"].GetValueOrDefault<string>(),
                            reader["SizeGrouping"].GetValueOrDefault<string>(),
                            reader["MainImage"].GetValueOrDefault<string>(),
                            reader["AltImage1"].GetValueOrDefault<string>(),
                            reader["AltImage2"].GetValueOrDefault<string>(),
                            reader["AltImage3"].GetValueOrDefault<string>(),
                            reader["ProductSpecifciationDoc"].GetValueOrDefault<string>(),
                            reader["ProductManualDocument"].GetValueOrDefault<string>(),
                            reader["ProductOtherDocument"].GetValueOrDefault<string>(),
                            reader["TypeofGood"].GetValueOrDefault<string>(),
                            reader["Group"].GetValueOrDefault<string>(),
                            reader["SubGroup"].GetValueOrDefault<string>(),
                            reader["CustomerPrice"].GetValueOrDefault<string>(),
                            reader["AssociateProducts"].GetValueOrDefault<string>(),
                            reader["FilterType1"].GetValueOrDefault<string>(),
                            reader["FilterVal1"].GetValueOrDefault<string>(),
                            reader["FilterType2"].GetValueOrDefault<string>(),
                            reader["FilterVal2"].GetValueOrDefault<string>(),
                            reader["FilterType3"].GetValueOrDefault<string>(),
                            reader["FilterVal3"].GetValueOrDefault<string>(),
                            reader["FilterType4"].GetValueOrDefault<string>(),
                            reader["FilterVal4"].GetValueOrDefault<string>(),
                            reader["FilterType5"].GetValueOrDefault<string>(),
                            reader["FilterVal5"].GetValueOrDefault<string>(),
                            reader["FilterType6"].GetValueOrDefault<string>(),
                            reader["FilterVal6"].GetValueOrDefault<string>(),
                            reader["FilterType7"].GetValueOrDefault<string>(),
                            reader["FilterVal7"].GetValueOrDefault<string>(),
                            reader["FilterType8"].GetValueOrDefault<string>(),
                            reader["FilterVal8"].GetValueOrDefault<string>(),
                            reader["FilterType9"].GetValueOrDefault<string>(),
                            reader["FilterVal9"].GetValueOrDefault<string>(),
                            reader["FilterType10"].GetValueOrDefault<string>(),
                            reader["FilterVal10"].GetValueOrDefault<string>(),
                            reader["FilterType11"].GetValueOrDefault<string>(),
                            reader["FilterVal11"].GetValueOrDefault<string>(),
                            reader["FilterType12"].GetValueOrDefault<string>(),
                            reader["FilterVal12"].GetValueOrDefault<string>(),
                            reader["MetaTitle"].GetValueOrDefault<string>(),
                            reader["MetaDesc"].GetValueOrDefault<string>(),
                            reader["MetaKeyword"].GetValueOrDefault<string>(),
                            reader["AType1"].GetValueOrDefault<string>(),
                            reader["AdGroup1"].GetValueOrDefault<string>(),
                            reader["AType2"].GetValueOrDefault<string>(),
                            reader["AdGroup2"].GetValueOrDefault<string>(),
                            reader["AType3"].GetValueOrDefault<string>(),
                            reader["AdGroup3"].GetValueOrDefault<string>(),
                            reader["ProductDetailSlug"].GetValueOrDefault<string>());
                        }
                        // Closes the reader before the table is returned and the connection is
                        // released.
                        reader.Close();

                        return productExportDataTable;
                    }
                }
                catch (Exception ex)
                {
                    // Uses a message prefix distinct from ExportProducts, so entries from the two
                    // exports can be told apart in the shared log.
                    logger.Error("Export Products by User Visibility: Connection State : " + connection.State.ToString());
                    // Includes customerTypeId but not customerId, userType or siteURL. Reproducing
                    // a failure from this entry therefore needs those other values from elsewhere.
                    logger.Error("Export Products by User Visibility Id : " + customerTypeId.ToString() + " : Database error : " + (ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString()));
                    // Rethrown after logging, so on failure the caller gets the exception and no
                    // table.
                    throw ex;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Dispose();
                }
            }
        }
        #endregion
    }
    #endregion
}
