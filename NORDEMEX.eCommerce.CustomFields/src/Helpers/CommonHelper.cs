/*
 * Provides shared helpers for custom fields: building prefixed column and trigger names, deciding
 * whether a column links to another table, mapping known tables to their primary keys, and paging
 * display records from a linked table through a stored procedure. The constructor stores one
 * connection string and uses it both for a database context shared by the two setting repositories
 * and for the direct SQL calls in GetTableRecordsDisplayColumns. GetPrimaryKeyName relies on
 * GetLinkCoreTables, which builds its list once per instance and then returns that cached list.
 */
using NORDEMEX.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Extensions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace NORDEMEX.eCommerce.CustomFields.Helpers
{
    public class CommonHelper
    {
        protected NORDEMEXDbContext dbContextReadOnly;
        protected CustomTableSettingRepository customTableSettingRepository { get; set; }
        protected CustomColumnSettingRepository customColumnSettingRepository { get; set; }

        /// <summary>
        /// Cache filled by the first GetLinkCoreTables call; null until then.
        /// </summary>
        List<LinkCoreTable> _linkCoreTables;
        protected string ECommerceConnectionString = "";

        public CommonHelper(string eCommerceConnectionString)
        {
            ECommerceConnectionString = eCommerceConnectionString;
            dbContextReadOnly = new NORDEMEXDbContext(ECommerceConnectionString, false);
            customTableSettingRepository = new CustomTableSettingRepository(dbContextReadOnly);
            customColumnSettingRepository = new CustomColumnSettingRepository(dbContextReadOnly);
        }

        /// <summary>
        /// Returns three fixed table-to-key mappings; later calls return the same list object, so
        /// any change a caller makes to it persists for this instance.
        /// </summary>
        public List<LinkCoreTable> GetLinkCoreTables()
        {
            if (_linkCoreTables != null && _linkCoreTables.Any())
                return _linkCoreTables;

            var result = new List<LinkCoreTable>();

            result.Add(new LinkCoreTable() { TableName = "Accounts", PrimaryKey = "AccountId" });
            result.Add(new LinkCoreTable() { TableName = "All_Countries", PrimaryKey = "CountryId" });
            result.Add(new LinkCoreTable() { TableName = "All_Currencies", PrimaryKey = "CurrencyId" });

            _linkCoreTables = result;

            return _linkCoreTables;
        }
        /// <summary>
        /// Trims the name, passes it through ReplaceSpecialCharsWithSpace, turns spaces into
        /// underscores, strips an existing "U_" prefix in any case, then adds "U_", so a name that
        /// already carries the prefix is not prefixed twice. Null or empty input returns an empty
        /// string.
        /// </summary>
        public string GetCustomName(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                name = name.Trim();
                name = name.ReplaceSpecialCharsWithSpace();
                name = name.Replace(" ", "_");
                // Length must exceed 2, so a name that is exactly "U_" at this point keeps its
                // prefix and becomes "U_U_".
                if (name.Length > 2 && name.Substring(0, 2).ToString().ToUpper() == "U_")
                    name = name.Substring(2, name.Length - 2);

                return "U_" + name;
            }
            else
            {
                return "";
            }
        }

        public string GetTriggerName(string tableName)
        {
            return "Tr_CustomFields_" + tableName;
        }
        /// <summary>
        /// An empty builder makes StringBuilder.Remove throw ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveLastChar(StringBuilder sb)
        {
            sb.Remove(sb.Length - 1, 1);
        }

        /// <summary>
        /// Linked only when the type is exactly "int" (case-sensitive) and LinkTable holds
        /// something other than "0" after trimming.
        /// </summary>
        public bool IsLinkedColumn(CustomColumn customColumn)
        {
            return (customColumn.DataType == "int" && !string.IsNullOrEmpty(customColumn.LinkTable) && customColumn.LinkTable.Trim() != "0");
        }

        /// <summary>
        /// A missing value on either side counts as a change, so two empty values also return true;
        /// otherwise names are compared trimmed and case-insensitively.
        /// </summary>
        public bool IsLinkedTableChanged(string oldLinkTable, string linkTable)
        {
            if (string.IsNullOrEmpty(oldLinkTable) || string.IsNullOrEmpty(linkTable))
                return true;

            return linkTable.ToLower().Trim() != oldLinkTable.ToLower().Trim();
        }

        /// <summary>
        /// Matching is case-sensitive: "Accounts" gives "AccountId", while "accounts" or any
        /// unlisted table falls back to "Id".
        /// </summary>
        public string GetPrimaryKeyName(string tableName)
        {
            var coreTable = GetLinkCoreTables().Where(s => s.TableName == tableName).FirstOrDefault();
            if (coreTable == null)
                return "Id";

            return coreTable.PrimaryKey;
        }

        /// <summary>
        /// Returns the Text/Value rows of one page of the linked table's display records, plus the
        /// total count from the output parameter.
        /// </summary>
        public LinkCoreTableRecordPager GetTableRecordsDisplayColumns(string tableName, string displayColumn1, string displayColumn2, string searchTerm = "", int page = 0, int size = 0, int? PKId = 0)
        {
            var result = new LinkCoreTableRecordPager();

            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetTableRecordsDisplayColumns";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Zero means the command waits without a time limit.
                    command.CommandTimeout = 0;

                    command.Parameters.Add(new SqlParameter("@TableName", System.Data.SqlDbType.NVarChar, 100) { Value = tableName });
                    command.Parameters.Add(new SqlParameter("@DisplayColumn1", System.Data.SqlDbType.NVarChar, 100) { Value = displayColumn1 });
                    command.Parameters.Add(new SqlParameter("@DisplayColumn2", System.Data.SqlDbType.NVarChar, 100) { Value = displayColumn2 });
                    command.Parameters.Add(new SqlParameter("@SearchTerm", System.Data.SqlDbType.NVarChar, 100) { Value = searchTerm });
                    // PKId, page and size are sent as NVarChar parameters, so the procedure
                    // receives their text form.
                    command.Parameters.Add(new SqlParameter("@PKId", System.Data.SqlDbType.NVarChar, 50) { Value = PKId });
                    command.Parameters.Add(new SqlParameter("@Page", System.Data.SqlDbType.NVarChar, 50) { Value = page });
                    command.Parameters.Add(new SqlParameter("@Size", System.Data.SqlDbType.NVarChar, 50) { Value = size });
                    var param = command.Parameters.Add(new SqlParameter("@TotalRecords", System.Data.SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output });
                    // The procedure runs here and again through ExecuteReader below; the rows and
                    // the output total both come from the second run.
                    command.ExecuteNonQuery();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Double quotes and apostrophes in Text are replaced by spaces before
                            // the name is stored.
                            result.LinkCoreTableRecords.Add(new LinkCoreTableRecord()
                            {
                                name = reader["Text"] != null ? reader["Text"].GetValueOrDefault<string>().ToString().Replace('"', ' ').Replace("'", " ") : "",
                                id = reader["Value"].GetValueOrDefault<int>()
                            });
                        }
                        reader.Close();
                    }

                    // Read after the reader is closed, because SqlClient fills output parameters
                    // only once the reader's results are consumed.
                    result.TotalRecords = param.Value.GetValueOrDefault<int>();
                }
            }

            return result;
        }
    }
}
