/*
 * Manages user-defined SQL Server tables, their rows, and the display and trigger settings kept as
 * CustomTableSettings rows. Table lists, row pages and link columns come from stored procedures
 * over a fresh connection. Schema changes and row writes are built as SQL text with bracket and
 * quote escaping and run through dbContextReadOnly, while settings go through
 * customTableSettingRepository; both, with the column-level operations, come from ColumnHelper. A
 * row travels as a CustomTableRecord whose first value is Id and whose remaining values follow the
 * Columns order, so reads and writes must filter Columns the same way.
 */
namespace NORDEMEX.eCommerce.CustomFields.Helpers
{
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using MvcContrib.UI.Grid;
    using System.Text;
    using System.Data.SqlClient;
    using NORDEMEX.eCommerce.Domain;

    using NORDEMEX.eCommerce.Domain.Extensions;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using System;

    using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
    using NORDEMEX.eCommerce.CustomFields.Entities;
    using MIROZO.eCommerce.CustomFields.Entities;
    using NORDEMEX.eCommerce.CustomFields.Models;

    /// <summary>
    /// Adds table-level operations on top of the column helper: list, detail, create or alter,
    /// drop, row paging and writes, and per-table settings.
    /// </summary>
    public class TableHelper : ColumnHelper
    {
        /// <summary>
        /// The base class keeps the connection string and exposes it as ECommerceConnectionString
        /// for the stored-procedure calls below.
        /// </summary>
        public TableHelper(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {

        }

        /// <summary>
        /// This is an iterator, so nothing runs until the caller enumerates it, and the connection
        /// stays open until enumeration ends or the enumerator is disposed. With no sort options
        /// given, it sorts by TableName ascending.
        /// </summary>
        public IEnumerable<CustomTable> GetList(string searchTerm, string excludeSearchTerm, GridSortOptions gridSortOptions = null)
        {
            if (gridSortOptions == null)
                gridSortOptions = new GridSortOptions { Column = "TableName", Direction = MvcContrib.Sorting.SortDirection.Ascending };

            using (var connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetCustomTables";
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandTimeout = 0;
                    command.Parameters.Add(new SqlParameter("@SearchTerm", SqlDbType.NVarChar, 50) { Value = searchTerm });
                    command.Parameters.Add(new SqlParameter("@ExcludeSearchTerm", SqlDbType.NVarChar, 50) { Value = excludeSearchTerm });
                    command.Parameters.Add(new SqlParameter("@SortColumn", SqlDbType.NVarChar, 50) { Value = gridSortOptions.Column });
                    // The sort direction is an enum, but it is sent in a text parameter.
                    command.Parameters.Add(new SqlParameter("@SortOrder", SqlDbType.NVarChar, 50) { Value = gridSortOptions.Direction });
                    command.ExecuteNonQuery();

                    // Only TableName is read from each row, so every returned CustomTable has no
                    // columns or settings filled in.
                    var rdr = command.ExecuteReader();
                    while (rdr.Read())
                    {
                        yield return new CustomTable
                        {
                            TableName = rdr["TableName"].GetValueOrDefault<string>()
                        };
                    }
                    rdr.Close();
                }
            }
        }


        public bool Exists(string name)
        {
            // The name is matched against tables in any schema. Quotes are doubled, so O'Hara
            // becomes N'O''Hara'. FirstOrDefault on an empty result gives 0, so a missing table
            // returns false.
            var result = dbContextReadOnly.Database.SqlQuery<int>("SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'" + EscapeLiteral(name) + "'").FirstOrDefault();

            if (result == 1)
                return true;

            return false;
        }

        /// <summary>
        /// Always builds a new object, even for a table that does not exist. The display-record
        /// setting is queried twice, once for each tuple part. The columns come from the base
        /// column listing, filtered by visibleOnly.
        /// </summary>
        public CustomTable Detail(string name, bool visibleOnly = false)
        {
            return new CustomTable
            {
                TableName = name,
                DisplaySortColumn = GetDisplaySortColumnName(name),
                DisplayEcommerceRecord = GetDisplayRecord(name).Item1,
                DisplayTelesalesRecord = GetDisplayRecord(name).Item2,
                Columns = GetList(name, "", visibleOnly).ToList()
            };
        }

        public void Update(CustomTable customTable)
        {
            // A new table starts with only an identity Id primary key named PK_ plus the table
            // name. A name like Foo]Bar is written as [Foo]]Bar].
            if (!Exists(customTable.TableName))
                dbContextReadOnly.Database.ExecuteSqlCommand("CREATE TABLE [dbo].[" + EscapeIdentifier(customTable.TableName) + "]([Id] INT IDENTITY(1,1) NOT NULL CONSTRAINT [PK_" + EscapeIdentifier(customTable.TableName) + "] PRIMARY KEY);");

            // alter or add new column to custom table
            foreach (CustomColumn column in customTable.Columns)
                Update(column);

            // Runs after the column updates because it rereads the live schema through Detail and
            // drops whatever the incoming model no longer lists.
            DropColumns(customTable);

            // update displaycolumn custom table settings
            UpdateCustomTableDisplayColumnSettings(customTable);


            // update display sort column custom table settings
            UpdateCustomTableDisplaySortColumnSettings(customTable);

            // update display record custom table settings
            UpdateCustomTableDisplayRecordSettings(customTable);


        }
        /// <summary>
        /// The table is dropped first. Its column settings, trigger and the four kinds of table
        /// settings are then removed one after another, with no shared transaction.
        /// </summary>
        public void Drop(CustomTable customTable)
        {
            dbContextReadOnly.Database.ExecuteSqlCommand("DROP TABLE [dbo].[" + EscapeIdentifier(customTable.TableName) + "]");

            // drop all link column settings where tablename = customTable.TableName
            DropAllCustomColumnSettings(customTable.TableName);

            // drop trigger
            DropTrigger(GetTriggerName(customTable.TableName));


            // drop custom table trigger settings
            DropCustomTableSettings(customTable.TableName, CustomTableConfigType.TriggerContent);

            // drop custom table displaycolumn settings
            DropCustomTableSettings(customTable.TableName, CustomTableConfigType.DisplayColumn);

            // drop custom table display sort column settings
            DropCustomTableSettings(customTable.TableName, CustomTableConfigType.DisplaySortColumn);

            // drop custom table display record settings
            DropCustomTableSettings(customTable.TableName, CustomTableConfigType.DisplayRecord);

        }

        /// <summary>
        /// Names are compared with ordinary case-sensitive string equality in memory. For example,
        /// if the table has A, B and C and the model lists A and C, only B is dropped.
        /// </summary>
        private void DropColumns(CustomTable customTable)
        {
            // drop any remain columns that doesn't exists
            CustomTable existing = Detail(customTable.TableName);
            if (existing != null)
            {
                // This is a lazy filter. It is evaluated inside the foreach, and each match goes
                // to the column-level Drop.
                IEnumerable<CustomColumn> existingColumns = existing.Columns.Where(p => !customTable.Columns.Any(s => s.ColumnName == p.ColumnName));
                foreach (CustomColumn column in existingColumns)
                    Drop(column);
            }
        }


        /// <summary>
        /// A linked-table search returns id/name pairs for a lookup table. Otherwise it returns the
        /// full visible rows of the table as a non-admin, filtered for the given user and channel.
        /// </summary>
        public DisplayRecord GetRecords(Models.CoreTableUpdate.BindLinkTableField model, User user, int size)
        {
            if (model.IsLinkedTableSearch)
                return GetTableRecordsDisplayColumns(model.TableName, model.DisplayColumn1, model.DisplayColumn2, model.SearchTerm, false, model.Page, size);

            return GetLinkTableRecords(model.TableName, model.SearchTerm, model.searchIds, false, model.Page, size, true, user, model.IsTelesales);
        }

        /// <summary>
        /// Builds one page of rows. Values[0] of each record is the Id, followed by one value per
        /// entry in CustomTable.Columns. The admin path changes Columns before the read so that
        /// both the records and the column headers match.
        /// </summary>
        public DisplayRecord GetLinkTableRecords(string tableName, string searchTerm, string searchIds, bool isAdmin, int? page, int size, bool visibleOnly = false, User user = null, bool isTelesales = false)
        {
            var model = new DisplayRecord
            {
                UpdateRecordModelInput = new UpdateRecordModelInput { TableName = tableName },
                CustomTable = Detail(tableName, visibleOnly)
            };

            if (model.CustomTable == null)
                return model;

            var searchColumn = "";
            var searchValue = 0;

            // Admins get no row filter. Generated columns are removed so that edited rows line up
            // with UpdateAllRecords, which removes them the same way.
            if (isAdmin)
            {
                model.CustomTable.Columns = model.CustomTable.Columns.Where(s => string.IsNullOrEmpty(s.GeneratedValue)).ToList();

                // Each column with a display column setting gets the full lookup list of its
                // linked table, loaded with empty search, page and size.
                foreach (var column in model.CustomTable.Columns.Where(s => DisplayColumn1Exist(s) || DisplayColumn2Exist(s)))
                    column.LinkCoreTableRecords = GetTableRecordsDisplayColumns(column.LinkTable, column.DisplayColumn1, column.DisplayColumn2, "", 0, 0, 0).LinkCoreTableRecords;

            }
            else
            {
                // The display-record setting uses "0" or empty to mean no filter. In that case
                // searchColumn is passed on unchanged and searchValue stays 0.
                searchColumn = GetDisplayRecord(tableName, isTelesales);

                if (!string.IsNullOrEmpty(searchColumn) && searchColumn != "0")
                    searchValue = GetSearchValue(user, tableName, searchColumn);


                // For each visible linked column flagged ShowAllColumn, a hidden companion column
                // named with an _AllLinkData suffix is appended. The stored procedure must return
                // a result column with that exact name, because the reader indexes by name.
                var IsLinkedColumns = model.CustomTable.Columns.Where(s => s.ShowAllColumn && IsLinkedColumn(s)).ToList();

                foreach (var column in IsLinkedColumns)
                {
                    model.CustomTable.Columns.Add(new CustomColumn
                    {
                        TableName = column.TableName,
                        LinkTable = column.LinkTable,
                        Visible = false,
                        Description = column.Description,
                        ColumnName = column.ColumnName + "_AllLinkData"
                    });
                }
            }

            var newRecords = new List<CustomTableRecord>();

            var totalRecords = 0;
            using (var connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetCustomTableData";
                    command.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 100) { Value = model.CustomTable.TableName });
                    command.Parameters.Add(new SqlParameter("@SearchTerm", SqlDbType.NVarChar, 100) { Value = searchTerm });
                    command.Parameters.Add(new SqlParameter("@SearchIds", SqlDbType.NVarChar, 100) { Value = searchIds });
                    command.Parameters.Add(new SqlParameter("@SearchColumn", SqlDbType.NVarChar, 100) { Value = searchColumn });
                    // The integer filter value is sent in a text parameter.
                    command.Parameters.Add(new SqlParameter("@SearchValue", SqlDbType.NVarChar, 100) { Value = searchValue });
                    command.Parameters.Add(new SqlParameter("@IsAdmin", SqlDbType.Bit) { Value = isAdmin });
                    command.Parameters.Add(new SqlParameter("@Page", SqlDbType.NVarChar, 50) { Value = page });
                    command.Parameters.Add(new SqlParameter("@Size", SqlDbType.NVarChar, 50) { Value = size });
                    command.Parameters.Add(new SqlParameter("@VisibleOnly", SqlDbType.Bit) { Value = visibleOnly });
                    // SqlClient fills output parameters only after the reader is closed. That is
                    // why the total is read after rdr.Close.
                    SqlParameter totalRecordsParameter = command.Parameters.Add(new SqlParameter("@TotalRecords", SqlDbType.Int) { Direction = ParameterDirection.Output });
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();

                    var rdr = command.ExecuteReader();
                    while (rdr.Read())
                    {
                        var newRecord = new CustomTableRecord();

                        newRecord.Values.Add(rdr["Id"].ToString());

                        foreach (var column in model.CustomTable.Columns)
                            newRecord.Values.Add(rdr[column.ColumnName ?? ""].ToString());

                        newRecords.Add(newRecord);
                    }
                    rdr.Close();

                    totalRecords = totalRecordsParameter.Value.GetValueOrDefault<int>();
                }
            }

            model.UpdateRecordModelInput.Records = newRecords;
            // The pager gets the output total together with the requested page and size.
            model.RecordPager = new RecordPager(totalRecords, page, size);

            return model;
        }

        /// <summary>
        /// The telesales channel uses the second part of the display-record tuple, and every other
        /// caller uses the first. Either part may be "0".
        /// </summary>
        public string GetDisplayRecord(string tableName, bool isTelesales)
        {
            return isTelesales ? GetDisplayRecord(tableName).Item2 : GetDisplayRecord(tableName).Item1;
        }

        /// <summary>
        /// The search column's link table decides which id of the user to use. A link to Accounts
        /// gives user.Account.Id, All_Countries gives user.Country.Id, and All_Currencies gives
        /// user.Currency.Id. Any other table, or none, gives 0. The names must match exactly.
        /// </summary>
        public int GetSearchValue(User user, string tableName, string searchColumn)
        {
            var tablename = GetLinkTable(tableName, searchColumn);

            switch (tablename)
            {
                case "Accounts":
                    return user.Account.Id;

                case "All_Countries":
                    return user.Country.Id;

                case "All_Currencies":
                    return user.Currency.Id;
            }

            return 0;
        }

        /// <summary>
        /// Wraps the base lookup query, called with a trailing 0, in the same DisplayRecord shape
        /// used for table rows. Each record has two values: the id and the display name.
        /// </summary>
        private DisplayRecord GetTableRecordsDisplayColumns(string tableName, string displayColumn1, string displayColumn2, string searchTerm, bool isAdmin, int page, int size)
        {
            DisplayRecord model = new DisplayRecord()
            {
                UpdateRecordModelInput = new UpdateRecordModelInput { TableName = tableName },
                CustomTable = new CustomTable { TableName = tableName }
            };

            var page2 = GetTableRecordsDisplayColumns(tableName, displayColumn1, displayColumn2, searchTerm, page, size, 0);

            List<CustomTableRecord> records = new List<CustomTableRecord>();

            foreach (var item in page2.LinkCoreTableRecords)
            {

                CustomTableRecord newRecord = new CustomTableRecord();
                newRecord.Values.Add(item.id.ToString());
                newRecord.Values.Add(item.name);
                records.Add(newRecord);
            }

            model.UpdateRecordModelInput.Records = records;
            // TotalRecords from the lookup query drives the pager, so paging covers the whole
            // lookup and not only this page.
            model.RecordPager = new RecordPager(page2.TotalRecords, page, size);

            return model;
        }

        /// <summary>
        /// Generated columns are removed first, so that posted value i+1 maps to Columns[i] in the
        /// same order the admin grid showed. Existing rows are updated before new rows are
        /// inserted.
        /// </summary>
        public void UpdateAllRecords(UpdateRecordModelInput model)
        {
            var customTable = Detail(model.TableName);
            customTable.Columns = customTable.Columns.Where(s => string.IsNullOrEmpty(s.GeneratedValue)).ToList();

            UpdateRecords(model, customTable);
            InsertRecords(model, customTable);
        }

        /// <summary>
        /// Rows with a non-empty Values[0] are treated as existing Ids. All their UPDATE statements
        /// are collected into one batch and sent as a single command.
        /// </summary>
        private void UpdateRecords(UpdateRecordModelInput model, CustomTable customTable)
        {
            var sql = new StringBuilder();

            foreach (var record in model.Records.Where(s => !string.IsNullOrEmpty(s.Values[0])))
            {
                sql.Append(" UPDATE [dbo].[" + EscapeIdentifier(customTable.TableName) + "] SET ");

                // This runs once per value after the Id, so a record must not carry more values
                // than Columns has entries.
                for (var i = 0; i < record.Values.Skip(1).Count(); i++)
                {
                    // A null or empty value sets NULL. Any other value is trimmed, so a value of
                    // only spaces is stored as an empty string, not NULL. For example, with Values
                    // [7, Red, ""] and columns Colour and Size, the result is SET [Colour] =
                    // 'Red',[Size] = NULL WHERE ... [Id] = '7'.
                    if (record.Values[i + 1] == null || record.Values[i + 1].Length == 0)
                        sql.Append("[" + EscapeIdentifier(customTable.Columns[i].ColumnName) + "] = NULL,");
                    else
                        sql.Append("[" + EscapeIdentifier(customTable.Columns[i].ColumnName) + "] = '" + EscapeLiteral(record.Values[i + 1].Trim()) + "',");
                }

                // Removes the trailing comma left by the last SET item.
                RemoveLastChar(sql);

                sql.Append(" WHERE [dbo].[" + EscapeIdentifier(customTable.TableName) + "].[Id] = '" + EscapeLiteral(record.Values[0]) + "'");
            }

            // When no row qualifies, no SQL is sent.
            if (sql.Length > 0)
                dbContextReadOnly.Database.ExecuteSqlCommand(sql.ToString());
        }

        /// <summary>
        /// Rows with an empty Values[0] are new. Each one becomes an INSERT that lists every column
        /// in order and leaves out Id, which the identity fills in.
        /// </summary>
        private void InsertRecords(UpdateRecordModelInput model, CustomTable customTable)
        {
            var sql = new StringBuilder();

            foreach (var record in model.Records.Where(s => string.IsNullOrEmpty(s.Values[0])))
            {
                sql.Append(" INSERT INTO [dbo].[" + EscapeIdentifier(customTable.TableName) + "] ");

                sql.Append("(");
                foreach (var column in customTable.Columns)
                    sql.Append("[" + EscapeIdentifier(column.ColumnName) + "],");
                RemoveLastChar(sql);
                sql.Append(")");

                sql.Append("VALUES(");
                // The values after the Id are matched by position to the column list, so their
                // count must equal the number of columns. Null, empty and whitespace-only values
                // become NULL, and the rest are trimmed and quoted.
                sql.Append(string.Join(",", record.Values.Skip(1).Select(s => !string.IsNullOrWhiteSpace(s) ? "'" + EscapeLiteral(s.Trim()) + "'" : "NULL").ToList()));
                sql.Append(")");


            }
            if (sql.Length > 0)
                dbContextReadOnly.Database.ExecuteSqlCommand(sql.ToString());
        }

        public void DeleteRecords(DeleteRecordModelInput model)
        {
            var ids = model.DeleteIds.Cast<object>().ToList();
            var parameters = ids.Select((id, i) => (object)new SqlParameter("@Id" + i, id ?? DBNull.Value)).ToArray();
            dbContextReadOnly.Database.ExecuteSqlCommand("DELETE FROM [dbo].[" + EscapeIdentifier(model.TableName) + "]  WHERE Id IN(" + string.Join(",", ids.Select((id, i) => "@Id" + i)) + ")", parameters);
        }

        /// <summary>
        /// The DisplayColumn setting belongs to the column's linked table, not to this table. For
        /// each column, any existing setting for that linked table is deleted first. So when
        /// several columns share a linked table, the last one processed decides the setting, and it
        /// removes the setting if it has no display columns.
        /// </summary>
        private void UpdateCustomTableDisplayColumnSettings(CustomTable customTable)
        {
            foreach (var column in customTable.Columns)
            {
                DropCustomTableSettings(column.LinkTable, CustomTableConfigType.DisplayColumn);

                if (DisplayColumn1Exist(column) || DisplayColumn2Exist(column))
                {

                    var customTableSetting = new CustomTableSettings();
                    customTableSetting.TableName = column.LinkTable;
                    customTableSetting.ConfigType = CustomTableConfigType.DisplayColumn;

                    if (DisplayColumn1Exist(column))
                        customTableSetting.Config1 = column.DisplayColumn1;

                    if (DisplayColumn2Exist(column))
                    {
                        // When only the second display column is set, it is moved into Config1.
                        // For example, if DisplayColumn1 is unset and DisplayColumn2 is Name, then
                        // Config1 is Name and Config2 stays empty.
                        if (string.IsNullOrEmpty(customTableSetting.Config1) || customTableSetting.Config1 == "0")
                            customTableSetting.Config1 = column.DisplayColumn2;
                        else
                            customTableSetting.Config2 = column.DisplayColumn2;
                    }

                    customTableSetting.DateTimeStamp = DateTime.Now;

                    customTableSettingRepository.Add(customTableSetting);

                    customTableSettingRepository.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Updates the sort-column setting if it exists and adds it if not. The lookup compares
        /// lowercased, trimmed table names, while GetDisplaySortColumnName matches names exactly.
        /// </summary>
        private void UpdateCustomTableDisplaySortColumnSettings(CustomTable customTable)
        {
            var isNew = false;
            var customTableSetting = customTableSettingRepository.Query.Where(s => s.TableName.ToLower().Trim() == customTable.TableName.ToLower().Trim() && s.ConfigType == CustomTableConfigType.DisplaySortColumn).FirstOrDefault();

            if (customTableSetting == null)
            {
                isNew = true;
                customTableSetting = new CustomTableSettings();
            }

            customTableSetting.TableName = customTable.TableName;
            customTableSetting.ConfigType = CustomTableConfigType.DisplaySortColumn;
            customTableSetting.Config1 = customTable.DisplaySortColumn;
            customTableSetting.DateTimeStamp = DateTime.Now;

            if (isNew)
                customTableSettingRepository.Add(customTableSetting);

            customTableSettingRepository.SaveChanges();
        }

        private void UpdateCustomTableDisplayRecordSettings(CustomTable customTable)
        {
            // When both channels are empty or "0", the setting is deleted rather than stored.
            if ((string.IsNullOrEmpty(customTable.DisplayEcommerceRecord) || customTable.DisplayEcommerceRecord == "0")
                && (string.IsNullOrEmpty(customTable.DisplayTelesalesRecord) || customTable.DisplayTelesalesRecord == "0"))
            {
                DropCustomTableSettings(customTable.TableName, CustomTableConfigType.DisplayRecord);
            }
            else
            {
                var isNew = false;

                // The same insert-or-update pattern as the sort setting. Both channel values are
                // stored as given, including a "0" for one of them.
                var customTableSetting = customTableSettingRepository.Query.Where(s => s.TableName.ToLower().Trim() == customTable.TableName.ToLower().Trim() && s.ConfigType == CustomTableConfigType.DisplayRecord).FirstOrDefault();

                if (customTableSetting == null)
                {
                    isNew = true;
                    customTableSetting = new CustomTableSettings();
                }

                customTableSetting.TableName = customTable.TableName;
                customTableSetting.ConfigType = CustomTableConfigType.DisplayRecord;
                customTableSetting.Config1 = customTable.DisplayEcommerceRecord;
                customTableSetting.Config2 = customTable.DisplayTelesalesRecord;
                customTableSetting.DateTimeStamp = DateTime.Now;

                if (isNew)
                    customTableSettingRepository.Add(customTableSetting);

                customTableSettingRepository.SaveChanges();
            }
        }

        /// <summary>
        /// The old trigger is dropped first so that the new content can create one with the same
        /// name. If running the content throws, the stored settings keep the previous text.
        /// </summary>
        public void UpdateTrigger(string tableName, string triggerContent)
        {
            DropTrigger(tableName);

            CreateTrigger(triggerContent);

            UpdateCustomTableTriggerSettings(tableName, triggerContent);
        }

        private void CreateTrigger(string content)
        {
            // The content is executed as a whole SQL batch without any change, so it must be a
            // complete CREATE TRIGGER statement.
            dbContextReadOnly.Database.ExecuteSqlCommand(content.ToString());
        }

        private void DropTrigger(string tableName)
        {
            StringBuilder sql = new StringBuilder();
            // The IF EXISTS guard makes dropping a missing trigger a no-op. The name comes from
            // GetTriggerName and is escaped for both the literal and the bracketed identifier.
            sql.AppendLine("IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'" + EscapeLiteral(GetTriggerName(tableName)) + "' AND [type] = 'TR')");
            sql.AppendLine("BEGIN");
            sql.AppendLine("DROP TRIGGER[dbo].[" + EscapeIdentifier(GetTriggerName(tableName)) + "]");
            sql.AppendLine("END;");
            dbContextReadOnly.Database.ExecuteSqlCommand(sql.ToString());
        }

        /// <summary>
        /// Deletes every setting with this exact table name and config type. SaveChanges is called
        /// even when there was nothing to delete.
        /// </summary>
        private void DropCustomTableSettings(string tableName, CustomTableConfigType configType)
        {
            var customTableSettings = customTableSettingRepository.Query.Where(s => s.TableName == tableName && s.ConfigType == configType).ToList();

            foreach (var customTableSetting in customTableSettings)
                customTableSettingRepository.Delete(customTableSetting);

            customTableSettingRepository.SaveChanges();
        }

        private void UpdateCustomTableTriggerSettings(string tableName, string content)
        {
            var isNew = false;
            // The lookup uses case-insensitive, trimmed names, so a differently cased name updates
            // the existing row instead of adding a second one.
            var customTableSetting = customTableSettingRepository.Query.Where(s => s.TableName.ToLower().Trim() == tableName.ToLower().Trim() && s.ConfigType == CustomTableConfigType.TriggerContent).FirstOrDefault();

            if (customTableSetting == null)
            {
                isNew = true;
                customTableSetting = new CustomTableSettings();
            }

            customTableSetting.TableName = tableName;
            customTableSetting.ConfigType = CustomTableConfigType.TriggerContent;
            customTableSetting.Config1 = content;
            customTableSetting.DateTimeStamp = DateTime.Now;

            if (isNew)
                customTableSettingRepository.Add(customTableSetting);

            customTableSettingRepository.SaveChanges();
        }

        /// <summary>
        /// Returns an empty string when no sort column has been saved.
        /// </summary>
        private string GetDisplaySortColumnName(string tableName)
        {
            var setting = customTableSettingRepository.Query.Where(s => s.ConfigType == CustomTableConfigType.DisplaySortColumn && s.TableName == tableName).FirstOrDefault();

            if (setting == null)
                return "";

            return setting.Config1;
        }

        /// <summary>
        /// Returns the stored trigger text setting, or null when the table has none.
        /// </summary>
        public CustomTableSettings GetTrigger(string tableName)
        {
            var setting = customTableSettingRepository.Query.Where(s => s.ConfigType == CustomTableConfigType.TriggerContent && s.TableName == tableName).FirstOrDefault();

            if (setting == null)
                return null;

            return setting;
        }

        /// <summary>
        /// A missing setting, or an empty part of one, comes back as "0". Callers treat "0" as
        /// meaning nothing is configured.
        /// </summary>
        public Tuple<string, string> GetDisplayRecord(string tableName)
        {
            var setting = customTableSettingRepository.Query.Where(s => s.ConfigType == CustomTableConfigType.DisplayRecord && s.TableName == tableName).FirstOrDefault();

            if (setting == null)
                return new Tuple<string, string>("0", "0");

            return new Tuple<string, string>(string.IsNullOrEmpty(setting.Config1) ? "0" : setting.Config1, string.IsNullOrEmpty(setting.Config2) ? "0" : setting.Config2);
        }

        /// <summary>
        /// Follows the same "0" convention as GetDisplayRecord, applied to the linked table's
        /// display columns.
        /// </summary>
        public Tuple<string, string> GetDisplayColumn(string tableName)
        {
            var setting = customTableSettingRepository.Query.Where(s => s.ConfigType == CustomTableConfigType.DisplayColumn && s.TableName == tableName).FirstOrDefault();

            if (setting == null)
                return new Tuple<string, string>("0", "0");

            return new Tuple<string, string>(string.IsNullOrEmpty(setting.Config1) ? "0" : setting.Config1, string.IsNullOrEmpty(setting.Config2) ? "0" : setting.Config2);
        }

        /// <summary>
        /// The stored procedure returns the name of the column in tableName that links to
        /// linkTable, through an output parameter.
        /// </summary>
        public string GetLinkColumn(string tableName, string linkTable)
        {
            using (var connection = Connection.CreateSqlConnection(ECommerceConnectionString))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "Sp_NORDEMEX_eCommerce_CustomFields_GetLinkColumn";
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandTimeout = 0;

                    command.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 128) { Value = tableName });
                    command.Parameters.Add(new SqlParameter("@LinkTable", SqlDbType.NVarChar, 128) { Value = linkTable });
                    SqlParameter LinkColumn = command.Parameters.Add(new SqlParameter("@LinkColumn", SqlDbType.NVarChar, 128) { Direction = ParameterDirection.Output });

                    command.ExecuteNonQuery();

                    return LinkColumn.Value.GetValueOrDefault<string>();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a '...' literal, so O'Hara becomes O''Hara. A null
        /// input returns null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for use inside [...], so a]b becomes a]]b. A null input returns
        /// null.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

    }
}
