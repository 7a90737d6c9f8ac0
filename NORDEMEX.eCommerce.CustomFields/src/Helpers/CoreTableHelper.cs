/*
 * Reads and writes user-defined columns of a core table and of the tables its columns link to,
 * building the SQL text at run time from column metadata. GetCustomColumnsWithValues loads the
 * column definitions for the core table, then the definitions of each linked table, and finally
 * runs one SELECT built by CreateSqlQuery. That query aliases each value as
 * Table$$LinkTable$$Column or Table$$Column, and MapCustomColumnValues and its helpers read those
 * same aliases back, so the two sides must change together. The values read are then matched to
 * the display columns by column name. Other methods insert link table rows, update a core row by
 * its primary key, and look up or fill single column values.
 */
using NORDEMEX.eCommerce.CustomFields.Models.CoreTableUpdate;
using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
using NORDEMEX.eCommerce.CustomFields.Models;

namespace NORDEMEX.eCommerce.CustomFields.Helpers
{
    /// <summary>
    /// Holds no state of its own; every query uses the connection string handed to the base
    /// constructor, either through the inherited dbContextReadOnly context or through a new
    /// SqlConnection per call.
    /// </summary>
    public sealed class CoreTableHelper : TableHelper
    {
        public CoreTableHelper(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {

        }

        /// <summary>
        /// Fills model in place and returns the same instance. Order matters: display columns are
        /// created first, and link table definitions are appended only if the core table has
        /// columns. Values are read only when there is at least one core or link column, so an
        /// empty definition set runs no SELECT. visibleOnly goes to every GetList call, so core and
        /// link tables are filtered the same way. LinkTableColumns is appended to and never
        /// cleared, so a model should pass through only once.
        /// </summary>
        public DisplayCustomField GetCustomColumnsWithValues(User user, DisplayCustomField model, bool includeLinkedColumns, bool isTelesales, bool visibleOnly = true)
        {
            List<CustomColumn> coreTableColumns = GetList(model.CoreTableDetail.TableName, "", visibleOnly).ToList();
            // Columns are copied into new display entries, so values assigned later do not alter
            // the definitions in coreTableColumns.
            model.CoreTableColumns.Columns = FixBack(coreTableColumns).ToList();

            if (coreTableColumns.Any())
                GetLinkedTableColumns(model, coreTableColumns, visibleOnly);

            if (coreTableColumns.Any() || model.LinkTableColumns.Any())
                AssignCustomColumnValues(user, model, includeLinkedColumns, isTelesales);


            return model;
        }


        /// <summary>
        /// Wraps each definition in a DisplayCustomColumn that holds a new CustomColumn; only the
        /// listed properties are copied, and Value and the preselect fields stay unset until
        /// AssignCustomColumnValues. The method is lazy, so each enumeration of its result builds
        /// new objects.
        /// </summary>
        private IEnumerable<DisplayCustomColumn> FixBack(List<CustomColumn> customColumns)
        {
            foreach (CustomColumn item in customColumns)
            {
                yield return new DisplayCustomColumn
                {
                    CustomColumn = new CustomColumn { ColumnName = item.ColumnName, DataType = item.DataType, Description = item.Description, LinkTable = item.LinkTable, MaxLength = item.MaxLength, TableName = item.TableName, Required = item.Required, Visible = item.Visible, DisplayColumn2 = item.DisplayColumn2, DisplayColumn1 = item.DisplayColumn1, ShowAllColumn = item.ShowAllColumn }
                };
            }
        }

        /// <summary>
        /// Turns display columns into name/value pairs, one per column in input order, with Name
        /// taken from the column definition. It is lazy, like the other overload.
        /// </summary>
        public IEnumerable<UpdateCoreTableRecord> FixBack(List<DisplayCustomColumn> customColumns)
        {
            foreach (DisplayCustomColumn item in customColumns)
            {
                yield return new UpdateCoreTableRecord
                {
                    Name = item.CustomColumn.ColumnName,
                    Value = item.Value
                };
            }
        }

        /// <summary>
        /// Runs GetCustomColumnValues once and then rebuilds each column list with a left outer
        /// join on column name. GroupJoin collects the records whose Name equals the column name,
        /// and DefaultIfEmpty keeps columns with no record, which get empty strings and false
        /// flags. Because matching uses the name only, a column whose name matches two records
        /// appears twice in the result, and one record can fill columns of several tables.
        /// </summary>
        private void AssignCustomColumnValues(User user, DisplayCustomField model, bool includeLinkedColumns, bool isTelesales)
        {
            //Get The Custom Column Values
            var allCustomColumnValues = GetCustomColumnValues(user, model, includeLinkedColumns, isTelesales);

            //Assign the Link Table Columns before we assign the Core Table Columns because
            //Core Table Columns Values will also contains the Link Column Data

            foreach (DisplayCustomTable linkTable in model.LinkTableColumns)
            {

                // Example: link columns Code and City with only the record {Code="7"} give Code
                // with Value "7", and City with Value "" and DisplayValue "". When
                // includeLinkedColumns is false, link columns match only records whose names equal
                // core column names.
                linkTable.Columns = linkTable.Columns.GroupJoin(allCustomColumnValues,
                           linkTableColumn => linkTableColumn.CustomColumn.ColumnName,
                           record => record.Name,
                           (linkTableColumn, joinRecord) => new { linkTableColumn, joinRecord }).SelectMany(d => d.joinRecord.DefaultIfEmpty(), (d, recordValue) => new DisplayCustomColumn
                           {
                               IsCoreLinkTable = recordValue != null ? recordValue.IsCoreLinkTable : false,
                               CustomColumn = d.linkTableColumn != null ? d.linkTableColumn.CustomColumn : new CustomColumn(),
                               Value = recordValue != null ? recordValue.Value : "",
                               DisplayValue = recordValue != null ? recordValue.DisplayValue : "",
                               PreSelectValue = recordValue != null && !string.IsNullOrEmpty(recordValue.PreSelectValue) ? recordValue.PreSelectValue.ToString() : "",
                               PreSelectDisplayValue = recordValue != null ? recordValue.PreSelectDisplayValue : "",
                               IsDisplayRecord = recordValue != null ? recordValue.IsDisplayRecord : false
                           }).ToList();
            }

            // Core columns are rebuilt the same way after the link tables, taking their values
            // from the same record list.
            model.CoreTableColumns.Columns = model.CoreTableColumns.Columns.GroupJoin(allCustomColumnValues,
                           coreTableColumn => coreTableColumn.CustomColumn.ColumnName,
                           record => record.Name,
                           (coreTableColumn, joinRecord) => new { coreTableColumn, joinRecord }).SelectMany(d => d.joinRecord.DefaultIfEmpty(), (d, recordValue) => new DisplayCustomColumn
                           {
                               IsCoreLinkTable = recordValue != null ? recordValue.IsCoreLinkTable : false,
                               CustomColumn = d.coreTableColumn != null ? d.coreTableColumn.CustomColumn : new CustomColumn(),
                               Value = recordValue != null ? recordValue.Value : "",
                               DisplayValue = recordValue != null ? recordValue.DisplayValue : "",
                               PreSelectValue = recordValue != null && !string.IsNullOrEmpty(recordValue.PreSelectValue) ? recordValue.PreSelectValue.ToString() : "",
                               PreSelectDisplayValue = recordValue != null ? recordValue.PreSelectDisplayValue : "",
                               IsDisplayRecord = recordValue != null ? recordValue.IsDisplayRecord : false
                           }).ToList();
        }

        /// <summary>
        /// Appends one DisplayCustomTable per linked core column, holding the definitions of the
        /// table it links to; CoreColumnName records which core column points there. It goes only
        /// one level further: a linked column inside that table with ShowAllColumn set gets its own
        /// table entry, flagged ShowAllColumn. Links inside that second table are not followed.
        /// </summary>
        private void GetLinkedTableColumns(DisplayCustomField model, List<CustomColumn> coreTableColumns, bool visibleOnly)
        {
            // Lazy filter; IsLinkedColumn decides which definitions point at another table.
            var linkedColumns = coreTableColumns.Where(s => IsLinkedColumn(s));

            foreach (CustomColumn column in linkedColumns)
            {
                // linkedTableColumns stays a lazy sequence, so the ToList below and the filter in
                // the inner loop each build their own copies; the inner loop only reads their
                // definitions.
                IEnumerable<DisplayCustomColumn> linkedTableColumns = FixBack(GetList(column.LinkTable, "", visibleOnly).ToList());

                model.LinkTableColumns.Add(new DisplayCustomTable
                {
                    LinkTableName = column.LinkTable,
                    LinkColumnDescription = column.Description,
                    CoreColumnName = column.ColumnName,
                    Columns = linkedTableColumns.ToList(),
                });

                // FixBack never sets IsCoreLinkTable, so in this loop the selection rests on the
                // link test and on ShowAllColumn.
                foreach (var item in linkedTableColumns.Where(s => IsLinkedColumn(s.CustomColumn) && s.CustomColumn.ShowAllColumn && !s.IsCoreLinkTable))
                {
                    //IF the linked table has another link table and it's flag ShowAllColumn:TRUE
                    //The system will get all the columns of that a child linked column 

                    var linkedTableColumnsShowAll = GetList(item.CustomColumn.LinkTable, "", visibleOnly).ToList();
                    IEnumerable<DisplayCustomColumn> fixedColumnsShowAll = FixBack(linkedTableColumnsShowAll);

                    model.LinkTableColumns.Add(new DisplayCustomTable
                    {
                        LinkTableName = item.CustomColumn.LinkTable,
                        LinkColumnDescription = item.CustomColumn.Description,
                        CoreColumnName = item.CustomColumn.ColumnName,
                        Columns = fixedColumnsShowAll.ToList(),
                        ShowAllColumn = true
                    });
                }

            }
        }

        /// <summary>
        /// Inserts one row into linkTableName from the UpdateLinkTableRecords entries whose
        /// LinkTableName equals it. It then returns the int that SELECT SESSION_CONTEXT(N'Id')
        /// yields in the same batch. Column names are bracket-quoted and values are passed as
        /// parameters, so neither is spliced into the SQL as raw text.
        /// </summary>
        public int InsertLinkTableRecords(UpdateCoreTableRecordInput model, string linkTableName)
        {
            StringBuilder sqlCommand = new StringBuilder("INSERT INTO [dbo]." + QuoteIdentifier(linkTableName) + " ");
            List<SqlParameter> parameters = new List<SqlParameter>();

            // The column list and the VALUES list both enumerate this same filtered sequence in
            // the same order, so the nth column gets parameter @v(n-1). For example, names A and B
            // with values " x " and null give ([A],[B])VALUES(@v0,@v1), bound to "x" and "".
            var updateLinkTableRecords = model.UpdateLinkTableRecords.Where(s => s.LinkTableName == linkTableName);
            sqlCommand.Append("(" + string.Join(",", updateLinkTableRecords.Select(s => QuoteIdentifier(s.Name))) + ")");
            sqlCommand.Append("VALUES(");

            foreach (string value in updateLinkTableRecords.Select(s => s.Value))
            {
                string parameterName = "@v" + parameters.Count;
                sqlCommand.Append(parameterName + ",");
                // Null or empty values are stored as an empty string rather than NULL, and other
                // values are trimmed; UpdateRecords handles empty values differently.
                parameters.Add(new SqlParameter(parameterName, String.IsNullOrEmpty(value) ? string.Empty : value.Trim()));
            }

            // The loop leaves a comma after the last parameter, which must go before the closing
            // parenthesis.
            RemoveLastChar(sqlCommand);

            sqlCommand.Append(")");

            // No separator is needed before SELECT, because T-SQL accepts consecutive statements
            // in one batch.
            sqlCommand.Append("SELECT SESSION_CONTEXT(N'Id')");

            // There is no context parameter here, so the insert always runs on dbContextReadOnly;
            // FirstOrDefault turns an empty result into 0.
            return dbContextReadOnly.Database.SqlQuery<int>(sqlCommand.ToString(), parameters.ToArray()).FirstOrDefault();
        }

        public void UpdateRecords(UpdateCoreTableRecordInput model, NORDEMEXDbContext dbContext = null)
        {
            if (model.UpdateCoreTableRecords.Any())
            {
                StringBuilder sqlCommand = new StringBuilder("UPDATE [dbo]." + QuoteIdentifier(model.CoreTableDetail.TableName) + " SET ");
                List<SqlParameter> parameters = new List<SqlParameter>();

                foreach (var column in model.UpdateCoreTableRecords)
                {
                    if (column.Value == null || column.Value.Length == 0)
                        sqlCommand.Append(QuoteIdentifier(column.Name) + " = NULL,");
                    else
                    {
                        string parameterName = "@p" + parameters.Count;
                        sqlCommand.Append(QuoteIdentifier(column.Name) + " = " + parameterName + ",");
                        parameters.Add(new SqlParameter(parameterName, column.Value));
                    }
                }

                RemoveLastChar(sqlCommand);

                sqlCommand.Append(" WHERE " + QuoteIdentifier(model.CoreTableDetail.PK_Name) + "= @pkId");
                parameters.Add(new SqlParameter("@pkId", model.CoreTableDetail.PK_Id));

                // When a context is passed, the update runs through it and so joins any
                // transaction that context holds; otherwise dbContextReadOnly is used.
                if (dbContext != null)
                    dbContext.Database.ExecuteSqlCommand(sqlCommand.ToString(), parameters.ToArray());
                else
                    dbContextReadOnly.Database.ExecuteSqlCommand(sqlCommand.ToString(), parameters.ToArray());
            }
        }


        /// <summary>
        /// Selects the constant 1, aliased with the column name, from rows whose columnName equals
        /// value, and returns true when the first row read is 1, that is when at least one such row
        /// exists. With no rows, FirstOrDefault returns 0 and the result is false. A null value is
        /// searched as an empty string.
        /// </summary>
        public bool ExistSAPGeneratedColumn(string tableName, string columnName, string value, NORDEMEXDbContext dbContext = null)
        {
            int noOfRows = dbContextReadOnly.Database.SqlQuery<int>("SELECT 1 " + QuoteIdentifier(columnName) + " FROM [dbo]." + QuoteIdentifier(tableName) + " WHERE " + QuoteIdentifier(columnName) + " = @value", new SqlParameter("@value", value ?? string.Empty)).FirstOrDefault();

            if (noOfRows == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns returnColumnName from every row where searchcolumnName equals value, in reader
        /// order, using a new connection per call; an empty list means no match. GetString reads
        /// the column as a string, so a NULL or non-string value throws instead of being skipped.
        /// </summary>
        public List<string> GetStringColumnValues(string tableName, string searchcolumnName, string returnColumnName, string value, NORDEMEXDbContext dbContext = null)
        {
            List<string> returnValues = new List<string>();
            using (SqlConnection conn = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT " + QuoteIdentifier(returnColumnName) + " FROM [dbo]." + QuoteIdentifier(tableName) + " WHERE " + QuoteIdentifier(searchcolumnName) + " = @value";
                    cmd.Parameters.AddWithValue("@value", value ?? string.Empty);
                    cmd.CommandType = CommandType.Text;
                    // A CommandTimeout of 0 lets the command run without a time limit.
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // GetOrdinal finds the column by name, which works because the SELECT
                        // returns the column under its own name.
                        returnValues.Add(reader.GetString(reader.GetOrdinal(returnColumnName)));
                    }

                    reader.Close();
                }
            }

            return returnValues;
        }

        /// <summary>
        /// Uses the same query and row order as GetStringColumnValues, but reads each value with
        /// GetInt32, which needs an int column and throws on NULL.
        /// </summary>
        public List<int> GetIntegerColumnValues(string tableName, string searchcolumnName, string returnColumnName, string value, NORDEMEXDbContext dbContext = null)
        {
            List<int> returnValues = new List<int>();
            using (SqlConnection conn = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT " + QuoteIdentifier(returnColumnName) + " FROM [dbo]." + QuoteIdentifier(tableName) + " WHERE " + QuoteIdentifier(searchcolumnName) + " = @value";
                    cmd.Parameters.AddWithValue("@value", value ?? string.Empty);
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        returnValues.Add(reader.GetInt32(reader.GetOrdinal(returnColumnName)));
                    }

                    reader.Close();
                }
            }

            return returnValues;
        }

        /// <summary>
        /// Writes value into columnName of the row whose Id equals PKValue, but only while that
        /// column is NULL or has zero length. A value already present is therefore kept, and a
        /// second call with another value changes nothing. LEN ignores trailing spaces in SQL
        /// Server, so a value made only of spaces also counts as empty. The key column here is
        /// always named Id.
        /// </summary>
        public void UpdateSAPGeneratedColumn(string tableName, string columnName, int PKValue, string value, NORDEMEXDbContext dbContext = null)
        {
            StringBuilder sqlCommand = new StringBuilder("UPDATE [dbo]." + QuoteIdentifier(tableName) + " SET ");

            sqlCommand.Append(QuoteIdentifier(columnName) + " = @value ");
            sqlCommand.Append("WHERE Id=" + PKValue + " AND ISNULL(LEN(" + QuoteIdentifier(columnName) + "),0) <=0 ");

            SqlParameter valueParameter = new SqlParameter("@value", value ?? string.Empty);

            // Uses the passed context when one is given, otherwise dbContextReadOnly, as
            // UpdateRecords does.
            if (dbContext != null)
                dbContext.Database.ExecuteSqlCommand(sqlCommand.ToString(), valueParameter);
            else
                dbContextReadOnly.Database.ExecuteSqlCommand(sqlCommand.ToString(), valueParameter);
        }

        /// <summary>
        /// Reads the current values of core row PK_Id with a single SELECT. Each row read adds one
        /// UpdateCoreTableRecord per column, in allColumns order, and a key with no row gives an
        /// empty list. Core columns come first, and link table columns follow only when
        /// includeLinkedColumns is set. The same list drives both CreateSqlQuery and
        /// MapCustomColumnValues, which keeps the aliases written and read aligned.
        /// </summary>
        public List<UpdateCoreTableRecord> GetCustomColumnValues(User user, DisplayCustomField model, bool includeLinkedColumns, bool isTelesales)
        {
            List<DisplayCustomColumn> allColumns = new List<DisplayCustomColumn>();
            List<UpdateCoreTableRecord> retRecords = new List<UpdateCoreTableRecord>();

            //if the caller of this function want only the core table columns , we just need the core table columns 

            allColumns.AddRange(model.CoreTableColumns.Columns);

            if (includeLinkedColumns)
                allColumns.AddRange(model.LinkTableColumns.SelectMany(s => s.Columns));

            StringBuilder sqlCommand = CreateSqlQuery(model, allColumns);

            using (SqlConnection conn = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlCommand.ToString();
                    // @pkId is the only parameter; the WHERE clause of CreateSqlQuery refers to
                    // it.
                    cmd.Parameters.AddWithValue("@pkId", model.CoreTableDetail.PK_Id);
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();

                    SqlDataReader reader = cmd.ExecuteReader();


                    // Each row is mapped against the whole column list, so every column adds
                    // exactly one record per row.
                    while (reader.Read())
                        MapCustomColumnValues(model.CoreTableDetail, user, allColumns, retRecords, reader, isTelesales);


                    reader.Close();
                }
            }

            return retRecords;
        }

        /// <summary>
        /// Builds the SELECT list, the LEFT JOINs and the WHERE clause for allColumns. Each joined
        /// link table gets the alias [LinkTable$$ColumnName], and each selected value gets the
        /// alias that the Map methods read. Example: core table Orders whose column Shipper links
        /// to Shippers, keyed on Id, selects [Orders].[Shipper] AS [Orders$$Shippers$$Shipper]. It
        /// also adds LEFT JOIN [dbo].[Shippers] (NOLOCK) AS [Shippers$$Shipper] ON
        /// [Shippers$$Shipper].[Id] = [dbo].[Orders].[Shipper].
        /// </summary>
        private StringBuilder CreateSqlQuery(DisplayCustomField model, List<DisplayCustomColumn> allColumns)
        {

            StringBuilder sqlCommand = new StringBuilder(" SELECT ");
            StringBuilder sqlJoin = new StringBuilder("");

            // Computed once, so a later lookup of a parent table returns the alias of the first
            // column that links to it.
            List<TableAlias> tableAlias = CreateAllTableAlias(allColumns);

            foreach (var item in allColumns)
            {
                // A linked column gets an alias built from its own link table and column name, so
                // two columns linking to the same table each get their own join.
                var tableAliasName = IsLinkedColumn(item.CustomColumn) ? "[" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.ColumnName + "]" : GetAlias(tableAlias, item.CustomColumn.LinkTable);

                if (IsLinkedColumn(item.CustomColumn))
                {

                    string primaryKeyName = GetPrimaryKeyName(item.CustomColumn.LinkTable);

                    // For a link table keyed on Id, a column of the core table selects only the
                    // raw key value. A column of another table selects the link table's Id plus up
                    // to two display columns through the join alias.
                    if (primaryKeyName == "Id")
                    {
                        if (item.CustomColumn.TableName == model.CoreTableDetail.TableName)
                        {
                            //Get the link id value from core table
                            sqlCommand.Append("[" + item.CustomColumn.TableName + "].[" + item.CustomColumn.ColumnName + "] AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.ColumnName + "],");
                        }
                        else
                        {

                            //Get the id value from Link table
                            sqlCommand.Append(tableAliasName + ".[Id] AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$Id],");

                            // Display columns are selected only when DisplayColumn1Exist or
                            // DisplayColumn2Exist allow it, and MapLinkTableRecord applies the
                            // same checks before reading them.
                            if (DisplayColumn1Exist(item.CustomColumn))
                                sqlCommand.Append(tableAliasName + ".[" + item.CustomColumn.DisplayColumn1 + "]  AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.DisplayColumn1 + "],");

                            if (DisplayColumn2Exist(item.CustomColumn))
                                sqlCommand.Append(tableAliasName + ".[" + item.CustomColumn.DisplayColumn2 + "]  AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.DisplayColumn2 + "],");
                        }
                    }
                    else
                    {
                        //Get the id value from Link table
                        sqlCommand.Append(tableAliasName + ".[" + primaryKeyName + "] AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + primaryKeyName + "],");

                        if (DisplayColumn1Exist(item.CustomColumn))
                            sqlCommand.Append(tableAliasName + ".[" + item.CustomColumn.DisplayColumn1 + "]  AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.DisplayColumn1 + "],");

                        if (DisplayColumn2Exist(item.CustomColumn))
                            sqlCommand.Append(tableAliasName + ".[" + item.CustomColumn.DisplayColumn2 + "]  AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.DisplayColumn2 + "],");
                    }

                    //Create a join query
                    if (!sqlJoin.ToString().Contains(" AS " + tableAliasName + " ON "))
                    {
                        // The check above finds an earlier join by its " AS alias ON " text, so
                        // each alias is joined only once even when several columns use it.
                        sqlJoin.Append(" LEFT JOIN ");
                        sqlJoin.Append(" [dbo].[" + item.CustomColumn.LinkTable + "] (NOLOCK) AS " + tableAliasName);
                        sqlJoin.Append(" ON ");
                        // The link table's key is matched against the linking column, which lives
                        // in the core table or, for a column of a link table, behind that table's
                        // join alias.
                        sqlJoin.Append(tableAliasName + ".[" + primaryKeyName + "] = ");

                        string linkTableName = "";

                        // For a parent that is not the core table, GetAlias returns the alias of
                        // the first column in allColumns that links to that table.
                        if (item.CustomColumn.TableName == model.CoreTableDetail.TableName)
                            linkTableName = "[dbo].[" + model.CoreTableDetail.TableName + "]";
                        else
                            linkTableName = GetAlias(tableAlias, item.CustomColumn.TableName);

                        sqlJoin.Append(linkTableName + ".[" + item.CustomColumn.ColumnName + "]");
                    }
                }
                else
                {

                    //Assume that the table contain user defined column
                    //The Linked Columns need to Pull all the descriptions from the Display columns
                    var hasLinkColumn = allColumns.Where(d => d.CustomColumn.LinkTable == item.CustomColumn.TableName).FirstOrDefault();

                    // A plain column of a link table is read through the join alias of the first
                    // column that links to its table, using the three-part alias. Otherwise it is
                    // read by its own table name and aliased Table$$Column.
                    if (hasLinkColumn != null)
                    {

                        //if the query has the core table which contains the link columns
                        //the column must be include in the sql query
                        sqlCommand.Append("[" + hasLinkColumn.CustomColumn.LinkTable + "$$" + hasLinkColumn.CustomColumn.ColumnName + "].[" + item.CustomColumn.ColumnName + "]" + " AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.ColumnName + "],");
                    }
                    else
                    {
                        sqlCommand.Append("[" + item.CustomColumn.TableName + "].[" + item.CustomColumn.ColumnName + "] AS [" + item.CustomColumn.TableName + "$$" + item.CustomColumn.ColumnName + "],");
                    }
                }
            }

            // Drops the comma after the last selected expression.
            RemoveLastChar(sqlCommand);

            // NOLOCK on the core table and on every join reads without shared locks, so
            // uncommitted changes can appear in the result.
            sqlCommand.Append(" FROM [dbo].[" + model.CoreTableDetail.TableName + "] (NOLOCK) ");

            sqlCommand.Append(sqlJoin.ToString());

            // Only the core table's key filters the row. Because link tables are left joined, a
            // missing link still returns the core row with NULLs, which the Map methods turn into
            // empty strings.
            sqlCommand.Append(" WHERE [dbo]." + QuoteIdentifier(model.CoreTableDetail.TableName) + "." + QuoteIdentifier(model.CoreTableDetail.PK_Name) + " = @pkId");

            return sqlCommand;
        }

        /// <summary>
        /// Brackets a SQL Server identifier and doubles any closing bracket inside it, so the name
        /// cannot end the quoted identifier early; a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the alias of the first entry for tableName, or an empty string when there is
        /// none.
        /// </summary>
        private string GetAlias(List<TableAlias> tableAlias, string tableName)
        {
            var AliasName = tableAlias.Where(s => s.TableName == tableName).FirstOrDefault();

            if (AliasName != null)
                return AliasName.AliasName;
            else
                return "";
        }

        /// <summary>
        /// Makes one entry per distinct LinkTable value, in allColumns order, and the first column
        /// with that link table names the alias. Example: columns A and B both linking to L give a
        /// single entry L with alias [L$$A], which GetAlias then returns for L.
        /// </summary>
        private List<TableAlias> CreateAllTableAlias(List<DisplayCustomColumn> allColumns)
        {

            var TableAlias = new List<TableAlias>();

            foreach (var item in allColumns)
            {

                string aliasName = "[" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.ColumnName + "]";
                var resultCustomColumn = TableAlias.Where(s => s.TableName == item.CustomColumn.LinkTable).FirstOrDefault();

                if (resultCustomColumn == null)
                    TableAlias.Add(new TableAlias()
                    {
                        TableName = item.CustomColumn.LinkTable,
                        AliasName = aliasName
                    });
            }

            return TableAlias;
        }

        /// <summary>
        /// Maps one result row, adding one record per column. It branches exactly as CreateSqlQuery
        /// did, so each record reads the alias that query wrote. The link table's key name is
        /// looked up for every column, plain ones included, and any exception is passed on to the
        /// caller.
        /// </summary>
        private void MapCustomColumnValues(CoreTableDetail coreTableDetail, User user, List<DisplayCustomColumn> allColumns, List<UpdateCoreTableRecord> records, SqlDataReader rdr, bool isTelesales)
        {

            foreach (var item in allColumns)
            {
                try
                {
                    string primaryKeyName = GetPrimaryKeyName(item.CustomColumn.LinkTable);

                    if (IsLinkedColumn(item.CustomColumn))
                    {
                        if (primaryKeyName == "Id")
                        {
                            if (item.CustomColumn.TableName == coreTableDetail.TableName)
                                records.Add(MapCoreTableRecord(rdr, item, allColumns));
                            else
                                records.Add(MapLinkTableRecord("Id", user, rdr, item, isTelesales));
                        }
                        else
                            records.Add(MapLinkTableRecord(primaryKeyName, user, rdr, item, isTelesales));
                    }
                    else
                        records.Add(MapCoreTableRecord(rdr, item, allColumns));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds a record for a value in the core table or in a plain link table column, reading
        /// the alias CreateSqlQuery produced for the same case. DBNull.ToString() gives an empty
        /// string, so NULLs become "". The default from GetDefaultValue fills both PreSelectValue
        /// and PreSelectDisplayValue unchanged.
        /// </summary>
        private UpdateCoreTableRecord MapCoreTableRecord(SqlDataReader rdr, DisplayCustomColumn item, List<DisplayCustomColumn> allColumns)
        {
            string preselectValue = GetDefaultValue(item.CustomColumn.TableName, item.CustomColumn.ColumnName);

            if (IsLinkedColumn(item.CustomColumn))
            {
                return new UpdateCoreTableRecord
                {
                    IsCoreLinkTable = false,
                    Name = item.CustomColumn.ColumnName,
                    Value = rdr[item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.ColumnName].ToString(),
                    PreSelectDisplayValue = preselectValue,
                    PreSelectValue = preselectValue

                };
            }
            else
            {
                //Assume that the table contain user defined column
                //The Linked Columns need to Pull all the descriptions from the Display columns
                var hasLinkColumn = allColumns.Where(d => d.CustomColumn.LinkTable == item.CustomColumn.TableName).FirstOrDefault();
                // Uses the same condition as CreateSqlQuery: when another column links to this
                // column's table, the value was aliased with the three-part name.
                if (hasLinkColumn != null)
                {
                    return new UpdateCoreTableRecord
                    {
                        IsCoreLinkTable = false,
                        Name = item.CustomColumn.ColumnName,
                        Value = rdr[item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.ColumnName].ToString(),
                        PreSelectDisplayValue = preselectValue,
                        PreSelectValue = preselectValue
                    };
                }
                else
                {
                    return new UpdateCoreTableRecord
                    {
                        IsCoreLinkTable = false,
                        Name = item.CustomColumn.ColumnName,
                        Value = rdr[item.CustomColumn.TableName + "$$" + item.CustomColumn.ColumnName].ToString(),
                        PreSelectDisplayValue = preselectValue,
                        PreSelectValue = preselectValue
                    };
                }
            }
        }

        /// <summary>
        /// Builds a record for a linked column: Value is the link table key, and DisplayValue is
        /// built from the display columns. The preselect pair is filled only when a positive key is
        /// found. Either GetDisplayRecord names this very column, in which case GetSearchValue
        /// supplies the key and the record is flagged IsDisplayRecord, or a non-empty default from
        /// GetDefaultValue parses as an int. That key is then looked up in the link table.
        /// </summary>
        private UpdateCoreTableRecord MapLinkTableRecord(string primaryKeyName, User user, SqlDataReader rdr, DisplayCustomColumn item, bool isTelesales)
        {
            string linkTableColumnName = item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + primaryKeyName;
            var record = new UpdateCoreTableRecord
            {
                IsCoreLinkTable = true,
                Name = item.CustomColumn.ColumnName,
                Value = rdr[linkTableColumnName].ToString()
            };

            int searchValue = 0;
            bool assignPreSelect = false;
            string displayRecord = "";

            displayRecord = GetDisplayRecord(item.CustomColumn.TableName, isTelesales);
            // An empty display record or "0" skips GetSearchValue and leaves searchValue at 0.
            if (!String.IsNullOrEmpty(displayRecord) && displayRecord != "0")
                searchValue = GetSearchValue(user, item.CustomColumn.TableName, displayRecord);

            // The search value fetched above counts only when the display record names this
            // column; otherwise the default below decides.
            if (displayRecord == item.CustomColumn.ColumnName)
            {
                assignPreSelect = true;
                record.IsDisplayRecord = true;
            }

            if (!assignPreSelect)
            {
                string preselectValue = GetDefaultValue(item.CustomColumn.TableName, item.CustomColumn.ColumnName);

                if (!string.IsNullOrEmpty(preselectValue))
                {
                    assignPreSelect = true;
                    // TryParse sets searchValue to 0 when the default is not an integer, so a text
                    // default sets assignPreSelect but skips the lookup below.
                    int.TryParse(preselectValue, out searchValue);
                }
            }

            if (assignPreSelect && searchValue > 0)
            {

                Tuple<string, string> displayColumn = GetDisplayColumn(item.CustomColumn.LinkTable);

                // Asks for page 1 with 10 rows, filtered by searchValue and using the link table's
                // two display columns; only the first row is used, and with no rows the preselect
                // fields stay unset.
                LinkCoreTableRecordPager linkTableRecords = GetTableRecordsDisplayColumns(item.CustomColumn.LinkTable, displayColumn.Item1, displayColumn.Item2, "", 1, 10, searchValue);


                if (linkTableRecords.LinkCoreTableRecords.Any())
                {
                    var datarecord = linkTableRecords.LinkCoreTableRecords.FirstOrDefault();
                    record.PreSelectDisplayValue = datarecord.name;
                    record.PreSelectValue = datarecord.id.ToString();
                }
            }

            // The display text joins the two display columns with " - ": values North and 12 give
            // "North - 12", and an empty first value leaves just the second.
            if (DisplayColumn1Exist(item.CustomColumn))
            {
                linkTableColumnName = item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.DisplayColumn1;
                record.DisplayValue = rdr[linkTableColumnName].ToString();
            }

            if (DisplayColumn2Exist(item.CustomColumn))
            {
                linkTableColumnName = item.CustomColumn.TableName + "$$" + item.CustomColumn.LinkTable + "$$" + item.CustomColumn.DisplayColumn2;

                if (string.IsNullOrEmpty(record.DisplayValue))
                    record.DisplayValue += rdr[linkTableColumnName].ToString();
                else
                    record.DisplayValue = record.DisplayValue + " - " + rdr[linkTableColumnName].ToString();
            }

            return record;
        }

    }
}
