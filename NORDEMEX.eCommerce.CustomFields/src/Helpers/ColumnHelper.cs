/*
 * Manages custom columns on database tables. Listing goes through stored procedures. Update
 * changes the real table schema (type, default, computed value, foreign key) and then saves the
 * column's settings through the settings repository. Update reads the old link table and old
 * default first, drops constraints when the link changed, and rebuilds the column. It then
 * re-creates the foreign key and saves the setting last. Drop removes constraints, then the
 * setting, then the column. Identifiers pass through QuoteName and QuoteDataType, default literals
 * have their quotes doubled, and other values go in as parameters.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.CustomFields.Consts;
using System.Collections.Generic;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System;
using MvcContrib.UI.Grid;
using System.Text;
using NORDEMEX.eCommerce.Domain.Extensions;

namespace NORDEMEX.eCommerce.CustomFields.Helpers
{
    /// <summary>
    /// Relies on members not declared here: the connection string, the settings repository, the
    /// read-only context, and IsLinkedTableChanged, IsLinkedColumn and GetPrimaryKeyName.
    /// </summary>
    public class ColumnHelper : CommonHelper
    {
        public ColumnHelper(string eCommerceConnectionString) : base(eCommerceConnectionString) { }

        /// <summary>
        /// Streams rows lazily: the procedure runs only once the result is enumerated. The
        /// connection and command stay open until enumeration finishes or the enumerator is
        /// disposed, as happens when Detail calls FirstOrDefault.
        /// </summary>
        public IEnumerable<CustomColumn> GetList(string tableName, string searchTerm, bool visibleOnly = false, GridSortOptions gridSortOptions = null)
        {
            // With no sort column given, results sort by SortOrder ascending. A passed sort whose
            // Column is empty is replaced entirely, so its direction is discarded too.
            if (gridSortOptions == null || string.IsNullOrEmpty(gridSortOptions.Column)) gridSortOptions = new GridSortOptions() { Column = "SortOrder", Direction = MvcContrib.Sorting.SortDirection.Ascending };

            using (SqlConnection connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetCustomColumns";
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A CommandTimeout of 0 lets the procedure run with no time limit; the same
                    // setting is used by every procedure call here.
                    cmd.CommandTimeout = 0;

                    cmd.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 100) { Value = tableName });
                    cmd.Parameters.Add(new SqlParameter("@SearchTerm", SqlDbType.NVarChar, 50) { Value = searchTerm });
                    cmd.Parameters.Add(new SqlParameter("@SortColumn", SqlDbType.NVarChar, 50) { Value = gridSortOptions.Column });
                    cmd.Parameters.Add(new SqlParameter("@SortOrder", SqlDbType.NVarChar, 50) { Value = gridSortOptions.Direction });
                    cmd.Parameters.Add(new SqlParameter("@VisibleOnly", SqlDbType.Bit) { Value = visibleOnly });

                    cmd.ExecuteNonQuery();

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // Maps each row to a CustomColumn. ColumnDescription feeds Description,
                        // and every other field reads the result column of the same name.
                        yield return new CustomColumn()
                        {
                            TableName = rdr["TableName"].GetValueOrDefault<string>(),
                            ColumnName = rdr["ColumnName"].GetValueOrDefault<string>(),
                            DataType = rdr["DataType"].GetValueOrDefault<string>(),
                            Description = rdr["ColumnDescription"].GetValueOrDefault<string>(),
                            LinkTable = rdr["LinkTable"].GetValueOrDefault<string>(),
                            MaxLength = rdr["MaxLength"].GetValueOrDefault<int>(),
                            Required = rdr["Required"].GetValueOrDefault<bool>(),
                            Visible = rdr["Visible"].GetValueOrDefault<bool>(),
                            DisplayColumn1 = rdr["DisplayColumn1"].GetValueOrDefault<string>(),
                            DisplayColumn2 = rdr["DisplayColumn2"].GetValueOrDefault<string>(),
                            GeneratedValue = rdr["GeneratedValue"].GetValueOrDefault<string>(),
                            DefaultValue = rdr["DefaultValue"].GetValueOrDefault<string>(),
                            SortOrder = rdr["SortOrder"].GetValueOrDefault<int>(),
                            ShowAllColumn = rdr["ShowAllColumn"].GetValueOrDefault<bool>()
                        };
                    }

                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Yields the procedure's ColumnName values one by one, with the same deferred execution
        /// and open connection as GetList.
        /// </summary>
        public IEnumerable<string> GetColumnList(string tableName)
        {
            using (SqlConnection connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetColumns";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 0;

                    cmd.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 100) { Value = tableName });

                    cmd.ExecuteNonQuery();

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        yield return rdr["ColumnName"].GetValueOrDefault<string>();
                    }

                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Reads the column's current link table through an output parameter. Update calls this
        /// before changing anything, so it can tell whether the link moved.
        /// </summary>
        public string GetLinkTable(string tableName, string columnName)
        {
            using (SqlConnection connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetLinkTable";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 0;

                    cmd.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 128) { Value = tableName });
                    cmd.Parameters.Add(new SqlParameter("@ColumnName", SqlDbType.NVarChar, 128) { Value = columnName });

                    SqlParameter returnValue = cmd.Parameters.Add(new SqlParameter("@LinkTable", SqlDbType.NVarChar, 128) { Direction = ParameterDirection.Output });

                    cmd.ExecuteNonQuery();

                    return returnValue.Value.GetValueOrDefault<string>();
                }
            }
        }

        /// <summary>
        /// Matches table and column names ignoring case and surrounding spaces. Returns "" when no
        /// setting exists, but a setting whose stored default is null returns null.
        /// </summary>
        public string GetDefaultValue(string tableName, string columnName)
        {
            CustomColumnSetting customColumnSetting = customColumnSettingRepository.Query.Where(s => s.TableName.ToLower().Trim() == tableName.ToLower().Trim() && s.ColumnName.ToLower().Trim() == columnName.ToLower().Trim()).FirstOrDefault();

            if (customColumnSetting != null) return customColumnSetting.DefaultValue;

            return "";
        }

        /// <summary>
        /// Skips settings with an empty GeneratedValue or TableName, then returns the first column
        /// of the table marked SAPGenerated, matched ignoring case and edge spaces. Returns "" when
        /// there is none.
        /// </summary>
        public string GetSAPGeneratedColumn(string tableName)
        {
            CustomColumnSetting customColumnSetting = customColumnSettingRepository.Query.Where(s => !string.IsNullOrEmpty(s.GeneratedValue) && !string.IsNullOrEmpty(s.TableName) && s.TableName.ToLower().Trim() == tableName.ToLower().Trim() && s.GeneratedValue.ToLower().Trim() == CustomColumnConsts.SAPGenerated.ToLower().Trim()).FirstOrDefault();

            if (customColumnSetting != null) return customColumnSetting.ColumnName;

            return "";
        }

        /// <summary>
        /// Uses an ordinal string comparison, so null and "" differ: a stored null default against
        /// an empty submitted one counts as a change.
        /// </summary>
        public bool IsDefaultValueChanged(string oldDefaultValue, string defaultValue)
        {
            if (defaultValue != oldDefaultValue) return true; else return false;
        }

        public bool Exists(string tableName, string columnName)
        {
            // The query returns no row when the column is missing, so FirstOrDefault yields 0 and
            // the result is false. Object_ID resolves the table name by SQL Server's usual rules,
            // with no schema added.
            if (dbContextReadOnly.Database.SqlQuery<int>("SELECT 1 FROM sys.columns WHERE Name = @p0 AND Object_ID = Object_ID(@p1)", columnName, tableName).FirstOrDefault() == 1) return true; else return false;
        }

        public CustomColumn Detail(string tableName, string columnName)
        {
            // Passes the column name as the search term with an empty table name, then keeps the
            // first row whose table matches ignoring case and edge spaces. Returns null when the
            // column is not in the table.
            if (Exists(tableName, columnName)) return GetList("", columnName).Where(s => s.TableName.ToUpper().Trim() == tableName.ToUpper().Trim()).FirstOrDefault(); else return null;
        }

        /// <summary>
        /// Order matters: the old link and default are read before anything changes, and
        /// constraints go before the column is altered. Settings are saved last from the
        /// CustomColumn as UpdateColumn left it, after it may have cleaned GeneratedValue or forced
        /// the type and length.
        /// </summary>
        public void Update(CustomColumn customColumn)
        {
            string oldLinkTable = GetLinkTable(customColumn.TableName, customColumn.ColumnName);
            bool linkColumnChanged = IsLinkedTableChanged(oldLinkTable, customColumn.LinkTable);

            string oldDefaultValue = GetDefaultValue(customColumn.TableName, customColumn.ColumnName);
            bool defaultValueChanged = IsDefaultValueChanged(oldDefaultValue, customColumn.DefaultValue);

            // A changed link means the old foreign key must go before the column is altered and
            // the new key is added by UpdateLinkTable.
            if (linkColumnChanged) DropConstraints(customColumn);

            // Passed by ref because a column added with its default has no foreign key yet, so the
            // link must then be built.
            UpdateColumn(customColumn, ref linkColumnChanged, defaultValueChanged);

            UpdateLinkTable(customColumn, linkColumnChanged);

            // Re-creates the setting row that Drop deleted on the computed-column and new-column
            // paths, and stores GeneratedValue as cleaned by UpdateColumn.
            UpdateCustomColumnSettings(customColumn);
        }

        /// <summary>
        /// Three paths: a numbered computed column, a new column added with its default, or an
        /// in-place change of type and default.
        /// </summary>
        private void UpdateColumn(CustomColumn customColumn, ref bool linkColumnChanged, bool defaultValueChanged)
        {
            string sql = "";
            // Any GeneratedValue other than the SAPGenerated marker makes a persisted computed
            // column. The old column is dropped and added again, since SQL Server cannot turn an
            // existing column into a computed one with ALTER COLUMN.
            if (!string.IsNullOrEmpty(customColumn.GeneratedValue) && customColumn.GeneratedValue.ToLower().Trim() != CustomColumnConsts.SAPGenerated.ToLower().Trim())
            {
                customColumn.GeneratedValue = customColumn.GeneratedValue.ReplaceSpecialChars();
                // Drop also removes the column's constraints and setting row; Update saves the
                // setting again afterwards.
                Drop(customColumn);

                sql = "ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ADD " + QuoteName(customColumn.ColumnName) + " AS ";
                // Letters and digits are pulled out wherever they stand, so "A1B2" gives prefix
                // "AB" and number "12".
                string prefix = new string(customColumn.GeneratedValue.Where(Char.IsLetter).ToArray());
                string number = new string(customColumn.GeneratedValue.Where(Char.IsDigit).ToArray());

                // Example: "INV0001" gives prefix "INV" and number "0001". For ID 23, the
                // expression pads to "000123", keeps the right 4 characters "0123" and yields
                // "INV0123". The digits only set the width and padding. The expression reads [ID],
                // so the table must have that column.
                if (!string.IsNullOrEmpty(prefix))
                    sql += "'" + prefix + "' + ((right('" + number + "'+ CONVERT([varchar](" + number.Length.ToString() + "),[ID],(0)),(" + number.Length.ToString() + ")))) PERSISTED ";
                else
                    sql += "((right('" + number + "'+ CONVERT([varchar](" + number.Length.ToString() + "),[ID],(0)),(" + number.Length.ToString() + ")))) PERSISTED ";

                dbContextReadOnly.Database.ExecuteSqlCommand(sql);
            }
            else
            {
                // SAP-generated columns are forced to nvarchar(20), whatever type and length were
                // submitted.
                if (!string.IsNullOrEmpty(customColumn.GeneratedValue) && customColumn.GeneratedValue.ToLower().Trim() == CustomColumnConsts.SAPGenerated.ToLower().Trim())
                {
                    customColumn.DataType = "nvarchar";
                    customColumn.MaxLength = 20;
                }

                // Only these three types get a length appended: "varchar" with MaxLength 50
                // becomes "varchar(50)". Other types reach QuoteDataType as given.
                if (customColumn.DataType == "char" || customColumn.DataType == "nvarchar" || customColumn.DataType == "varchar") customColumn.DataType += "(" + customColumn.MaxLength.ToString() + ")";

                if (defaultValueChanged)
                {
                    // Only a column not there yet is added with its default; an existing one
                    // keeps its values, and only its default changes.
                    if (!string.IsNullOrEmpty(customColumn.DefaultValue) && !Exists(customColumn.TableName, customColumn.ColumnName))
                    {
                        Drop(customColumn);
                        linkColumnChanged = true;

                        // WITH VALUES fills the default into existing rows. Without it, the
                        // new nullable column would stay NULL in every row.
                        sql = "ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ADD " + QuoteName(customColumn.ColumnName) + " " + QuoteDataType(customColumn.DataType) + " NULL DEFAULT('" + customColumn.DefaultValue.Replace("'", "''") + "') WITH VALUES";
                        dbContextReadOnly.Database.ExecuteSqlCommand(sql);
                    }
                    else
                    {
                        // Handles an existing column, or a new column with an empty default. The
                        // type is applied (or the column added), and any old default constraint is
                        // removed. A new default is bound only when it is not empty, so clearing
                        // the default leaves no constraint.
                        AlterColumn(customColumn);
                        DropDefaultConstraint(customColumn);
                        if (!string.IsNullOrEmpty(customColumn.DefaultValue))
                            dbContextReadOnly.Database.ExecuteSqlCommand("ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ADD CONSTRAINT " + QuoteName("df_" + customColumn.TableName + customColumn.ColumnName) + " DEFAULT '" + customColumn.DefaultValue.Replace("'", "''") + "' FOR " + QuoteName(customColumn.ColumnName));
                    }
                }
                else
                {
                    // The default is unchanged, so only the type and nullability are reapplied.
                    AlterColumn(customColumn);

                    // Linked columns get no default constraint on this path.
                    if (!string.IsNullOrEmpty(customColumn.DefaultValue) && !IsLinkedColumn(customColumn))
                    {
                        // The constraint name is "df_" followed by the table name and the column
                        // name. DropDefaultConstraint finds the default by its column, not by this name.
                        sql = "ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ADD CONSTRAINT " + QuoteName("df_" + customColumn.TableName + customColumn.ColumnName) + " DEFAULT '" + customColumn.DefaultValue.Replace("'", "''") + "' FOR " + QuoteName(customColumn.ColumnName);

                        dbContextReadOnly.Database.ExecuteSqlCommand(sql);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the column if it is missing, otherwise alters it; both leave it nullable.
        /// QuoteDataType throws on a malformed type before any SQL runs.
        /// </summary>
        private void AlterColumn(CustomColumn customColumn)
        {
            string sql = "ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ADD " + QuoteName(customColumn.ColumnName) + " " + QuoteDataType(customColumn.DataType) + " NULL ";
            if (Exists(customColumn.TableName, customColumn.ColumnName)) sql = "ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ALTER COLUMN " + QuoteName(customColumn.ColumnName) + " " + QuoteDataType(customColumn.DataType) + " NULL ";

            dbContextReadOnly.Database.ExecuteSqlCommand(sql);
        }

        private void DropDefaultConstraint(CustomColumn customColumn)
        {
            // The table and column go in as parameters. The constraint name found is
            // bracket-quoted inside the dynamic SQL, with any ']' doubled.
            string tableName = "[dbo]." + QuoteName(customColumn.TableName);
            // Runs only when a default constraint is bound to the column, whatever its name. That
            // branch drops only the constraint; the column and its data stay.
            StringBuilder sql = new StringBuilder("DECLARE @df sysname, @s nvarchar(max); SELECT @df = dc.name FROM sys.default_constraints dc JOIN sys.columns c ON c.object_id = dc.parent_object_id AND c.column_id = dc.parent_column_id WHERE dc.parent_object_id = OBJECT_ID(@p0) AND c.name = @p1;");
            sql.Append(" IF @df IS NOT NULL");
            sql.Append(" BEGIN ");
            sql.Append(" SET @s = N'ALTER TABLE ' + @p0 + N' DROP CONSTRAINT [' + REPLACE(@df, N']', N']]') + N']'; EXEC(@s);");
            sql.Append(" END");

            dbContextReadOnly.Database.ExecuteSqlCommand(sql.ToString(), tableName, customColumn.ColumnName);
        }

        /// <summary>
        /// Brackets an identifier and doubles any ']' inside, so "a]b" becomes "[a]]b]"; null gives
        /// "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Accepts a bare type name, or a name followed by a parenthesised list of integers or
        /// "max". "decimal(18, 2)" becomes "[decimal](18,2)" and "int" becomes "[int]".
        /// "nvarchar(abc)", or a type missing its closing parenthesis, throws ArgumentException.
        /// </summary>
        private static string QuoteDataType(string dataType)
        {
            string type = (dataType ?? "").Trim();
            int open = type.IndexOf('(');
            if (open < 0) return QuoteName(type);
            if (!type.EndsWith(")")) throw new ArgumentException("Invalid data type.", "dataType");

            // Takes the text between the first '(' and the final ')' and splits it on commas.
            string[] args = type.Substring(open + 1, type.Length - open - 2).Split(',').Select(a => a.Trim()).ToArray();
            foreach (string arg in args)
            {
                int size;
                if (!int.TryParse(arg, out size) && !arg.Equals("max", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Invalid data type.", "dataType");
            }

            return QuoteName(type.Substring(0, open).Trim()) + "(" + string.Join(",", args) + ")";
        }

        private void UpdateLinkTable(CustomColumn customColumn, bool linkColumnChanged)
        {
            // Acts only when the column is linked and its link changed. Every value is first
            // cleared to NULL, so old values that are not keys of the new link table cannot block
            // ADD FOREIGN KEY. The key references the column GetPrimaryKeyName returns for the
            // link table.
            if (IsLinkedColumn(customColumn) & linkColumnChanged)
            {
                dbContextReadOnly.Database.ExecuteSqlCommand(@"
                UPDATE " + QuoteName(customColumn.TableName) + " SET " + QuoteName(customColumn.ColumnName) + "= NULL ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + " ADD FOREIGN KEY(" + QuoteName(customColumn.ColumnName) + ") REFERENCES " + QuoteName(customColumn.LinkTable) + "(" + QuoteName(GetPrimaryKeyName(customColumn.LinkTable)) + ")");

                // If a default exists, every row is then set to it, passed as a parameter rather
                // than spliced into the SQL.
                if (!string.IsNullOrEmpty(customColumn.DefaultValue))
                {
                    dbContextReadOnly.Database.ExecuteSqlCommand("UPDATE " + QuoteName(customColumn.TableName) + " SET " + QuoteName(customColumn.ColumnName) + " = @p0", customColumn.DefaultValue);
                }
            }
        }

        public void Drop(CustomColumn customColumn)
        {
            // Constraints go first because SQL Server refuses to drop a column that a constraint
            // still depends on.
            DropConstraints(customColumn);

            DropCustomColumnSettings(customColumn);

            // Settings are deleted even when the column does not exist; only the DROP COLUMN is
            // skipped then.
            if (Exists(customColumn.TableName, customColumn.ColumnName)) dbContextReadOnly.Database.ExecuteSqlCommand("ALTER TABLE [dbo]." + QuoteName(customColumn.TableName) + "  DROP COLUMN " + QuoteName(customColumn.ColumnName));
        }

        /// <summary>
        /// Hands the table and column names to a stored procedure and runs it at once, unlike the
        /// lazy readers above.
        /// </summary>
        public void DropConstraints(CustomColumn customColumn)
        {
            using (SqlConnection connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_DropColumnConstraints";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 0;

                    cmd.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 100) { Value = customColumn.TableName });
                    cmd.Parameters.Add(new SqlParameter("@ColumnName", SqlDbType.NVarChar, 100) { Value = customColumn.ColumnName });

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Finds the setting with the same case- and space-insensitive match as GetDefaultValue and
        /// adds a new one if none exists. It stamps the setting with local time and saves.
        /// DataType, MaxLength and LinkTable are not copied into it.
        /// </summary>
        private void UpdateCustomColumnSettings(CustomColumn customColumn)
        {
            bool newSetting = false;
            CustomColumnSetting customColumnSetting = customColumnSettingRepository.Query.Where(s => s.TableName.ToLower().Trim() == customColumn.TableName.ToLower().Trim() && s.ColumnName.ToLower().Trim() == customColumn.ColumnName.ToLower().Trim()).FirstOrDefault();

            if (customColumnSetting == null)
            {
                newSetting = true;
                customColumnSetting = new CustomColumnSetting();
            }

            customColumnSetting.TableName = customColumn.TableName;
            customColumnSetting.ColumnName = customColumn.ColumnName;
            customColumnSetting.Required = customColumn.Required;
            customColumnSetting.Visible = customColumn.Visible;
            customColumnSetting.Description = customColumn.Description;
            customColumnSetting.GeneratedValue = customColumn.GeneratedValue;
            customColumnSetting.DefaultValue = customColumn.DefaultValue;
            customColumnSetting.SortOrder = customColumn.SortOrder;
            customColumnSetting.ShowAllColumn = customColumn.ShowAllColumn;
            customColumnSetting.DateTimeStamp = DateTime.Now;

            if (newSetting) customColumnSettingRepository.Add(customColumnSetting);

            customColumnSettingRepository.SaveChanges();
        }

        private void DropCustomColumnSettings(CustomColumn customColumn)
        {
            // Compares names as given, without the lowercasing and trimming the lookups use.
            // SaveChanges runs even when nothing matched.
            List<CustomColumnSetting> customColumnSettings = customColumnSettingRepository.Query.Where(s => s.TableName == customColumn.TableName && s.ColumnName == customColumn.ColumnName).ToList();

            foreach (CustomColumnSetting customColumnSetting in customColumnSettings) customColumnSettingRepository.Delete(customColumnSetting);

            customColumnSettingRepository.SaveChanges();
        }

        /// <summary>
        /// Removes the settings of every column of a table, as when the table itself is dropped.
        /// </summary>
        protected void DropAllCustomColumnSettings(string tableName)
        {
            List<CustomColumnSetting> customColumnSettings = customColumnSettingRepository.Query.Where(s => s.TableName == tableName).ToList();

            foreach (CustomColumnSetting customColumnSetting in customColumnSettings) customColumnSettingRepository.Delete(customColumnSetting);

            customColumnSettingRepository.SaveChanges();
        }

        public bool DisplayColumn1Exist(CustomColumn customColumn)
        {
            // Null, empty and "0" all count as no display column; DisplayColumn2Exist applies the
            // same rule.
            return !string.IsNullOrEmpty(customColumn.DisplayColumn1) && customColumn.DisplayColumn1 != "0";
        }

        public bool DisplayColumn2Exist(CustomColumn customColumn)
        {
            return !string.IsNullOrEmpty(customColumn.DisplayColumn2) && customColumn.DisplayColumn2 != "0";
        }
    }
}
