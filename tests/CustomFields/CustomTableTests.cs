/*
 * Exercises the custom-field helpers against the database. TableHelper builds, fills, pages,
 * searches and cuts down "U_" custom tables and their links. CoreTableHelper writes and reads
 * single column values of a record, looks up integer values by another column, and turns linked
 * columns into display text. Most tests drop any table of the same name before building their own
 * and drop it again in finally. CustomTableRecordIsSavedReadAndDroppedWithItsSettings captures all
 * its results first, then drops the table and asserts that the table and its settings are gone.
 */
using System;
using System.Linq;
using NORDEMEX.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.CustomFields.Helpers;
using MIROZO.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.CustomFields.Models.CoreTableUpdate;
using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;

namespace NORDEMEX.Tests.CustomFields
{
    // Against the database (the SQL Server stand-in).
    public class CustomTableTests
    {
        /// <summary>
        /// Deletes the currency that the third test inserts, found by its name. The trailing "; "
        /// lets it be prefixed to further SQL, as it is in that test's setup.
        /// </summary>
        const string Cleanup = "DELETE FROM [dbo].[All_Currencies] WHERE [CurrencyName] = 'T002 Euro'; ";

        // A custom table made, filled, read and cut down through NORDEMEX.eCommerce.CustomFields' helpers and the custom-field
        // procedures, as the admin pages use them.
        [Fact]
        public void CustomTableRoundMakesColumnsAddsARecordReadsItBackAndDropsAColumn()
        {
            const string table = "U_T016Round";
            var helper = new TableHelper(Db.ConnectionString);
            // A table of this name found already in the database is dropped, so Update starts from
            // no table.
            if (helper.Exists(table))
                helper.Drop(new CustomTable { TableName = table });
            try
            {
                // DisplaySortColumn U_Code decides the order in which records are read back below.
                helper.Update(new CustomTable
                {
                    TableName = table,
                    DisplaySortColumn = "U_Code",
                    Columns =
                    {
                        new CustomColumn { TableName = table, ColumnName = "U_Name", DataType = "nvarchar", MaxLength = 40, Description = "Name", DefaultValue = "", Visible = true, SortOrder = 1 },
                        new CustomColumn { TableName = table, ColumnName = "U_Code", DataType = "int", Description = "Code", DefaultValue = "", Visible = true, SortOrder = 2 }
                    }
                });
                // Values follow column order: the Id first, empty for a new record, then U_Name,
                // then U_Code.
                helper.UpdateAllRecords(new UpdateRecordModelInput { TableName = table, Records = { new CustomTableRecord { Values = { "", "Widget", "7" } }, new CustomTableRecord { Values = { "", "Bolt", "3" } } } });

                // "T016", a part of the table's name, is enough for GetList to list it.
                Assert.Contains(table, helper.GetList("T016", null).Select(t => t.TableName));
                // Columns come back in SortOrder, each with its Description.
                Assert.Equal(new[] { "U_Name Name", "U_Code Code" }, helper.Detail(table).Columns.Select(c => c.ColumnName + " " + c.Description));
                // Records come in display sort column order, paged.
                var all = helper.GetLinkTableRecords(table, "", null, true, 1, 10);
                // Bolt (3) comes before Widget (7) because the sort is on U_Code, even though Bolt
                // was added second. Values[0] is the Id.
                Assert.Equal(new[] { "Bolt 3", "Widget 7" }, all.UpdateRecordModelInput.Records.Select(r => r.Values[1] + " " + r.Values[2]));
                // TotalItems counts all records, not only those on page 1 of size 10.
                Assert.Equal(2, all.RecordPager.TotalItems);
                // "idg" is a substring of "Widget" only, so the search returns that single record.
                var found = helper.GetLinkTableRecords(table, "idg", null, true, 1, 10).UpdateRecordModelInput.Records.Single();
                Assert.Equal("Widget", found.Values[1]);
                // Passing the record's Id as the third argument reads back exactly that record,
                // with the same values.
                Assert.Equal(found.Values, helper.GetLinkTableRecords(table, "", found.Values[0], true, 1, 10).UpdateRecordModelInput.Records.Single().Values);

                // Dropping one column by name leaves the table and its other column.
                helper.Drop(new CustomColumn { TableName = table, ColumnName = "U_Code" });
                Assert.Equal(new[] { "U_Name" }, helper.Detail(table).Columns.Select(c => c.ColumnName));
            }
            finally
            {
                helper.Drop(new CustomTable { TableName = table });
            }
        }

        // A column linked to another custom table reads back as SQL Server gives it and shows the
        // linked record in the shop; a default set, changed, saved again and removed keeps the
        // column and its records.
        [Fact]
        public void LinkedColumnShowsItsRecordInTheShopAndDefaultsKeepTheColumnAndItsRecords()
        {
            const string colour = "U_T023Colour", table = "U_T023Item";
            var helper = new TableHelper(Db.ConnectionString);
            // The item table is dropped before the colour table it links to, both here and in
            // finally.
            foreach (var name in new[] { table, colour })
                if (helper.Exists(name)) helper.Drop(new CustomTable { TableName = name });
            try
            {
                helper.Update(new CustomTable { TableName = colour, Columns = { new CustomColumn { TableName = colour, ColumnName = "U_Name", DataType = "nvarchar", MaxLength = 20, DefaultValue = "" } } });
                helper.UpdateAllRecords(new UpdateRecordModelInput { TableName = colour, Records = { new CustomTableRecord { Values = { "", "Red" } } } });
                // The Id of the Red record, as text. It is what the linked U_Colour column stores.
                var red = helper.GetLinkTableRecords(colour, "", null, true, 1, 10).UpdateRecordModelInput.Records.Single().Values[0];
                var item = new CustomTable { TableName = table, Columns = {
                    new CustomColumn { TableName = table, ColumnName = "U_Colour", DataType = "int", LinkTable = colour, ShowAllColumn = true, DefaultValue = "", SortOrder = 1 },
                    new CustomColumn { TableName = table, ColumnName = "U_Size", DataType = "nvarchar", MaxLength = 40, DefaultValue = "", SortOrder = 2 } } };
                helper.Update(item);
                // The second record leaves U_Colour null.
                helper.UpdateAllRecords(new UpdateRecordModelInput { TableName = table, Records = { new CustomTableRecord { Values = { "", red, "L" } }, new CustomTableRecord { Values = { "", null, "XL" } } } });

                // The linked int column reports MaxLength 0 and the colour table as LinkTable.
                // U_Size has no link, hence the trailing space.
                Assert.Equal(new[] { "U_Colour int 0 U_T023Colour", "U_Size nvarchar 40 " }, helper.Detail(table).Columns.Select(c => c.ColumnName + " " + c.DataType + " " + c.MaxLength + " " + c.LinkTable));
                // False as the fourth argument gives the shop's read; Skip(1) leaves out the Id.
                // For Red the values are the stored id, "L", and the linked record's name "Red".
                // For the row with a null colour they come out as "", "XL", "", which joins to "
                // XL ".
                Func<string> shop = () => string.Join(", ", helper.GetLinkTableRecords(table, "", null, false, 1, 10).UpdateRecordModelInput.Records.Select(r => string.Join(" ", r.Values.Skip(1))));
                Assert.Equal(red + " L Red,  XL ", shop());
                // A new, changed, unchanged or removed default leaves the rows' values as they are.
                foreach (var dflt in new[] { "M", "S", "S", "" })
                {
                    item.Columns[1].DataType = "nvarchar"; // Update wrote the length into it
                    // The four passes set a default, change it, repeat it unchanged, and remove it
                    // with "".
                    item.Columns[1].DefaultValue = dflt;
                    helper.Update(item);
                    Assert.Equal(red + " L Red,  XL ", shop());
                    // "M" gives the pattern %'M'%, which must match one column. With "" the
                    // pattern %''% must match none, so the removed default is not left behind as
                    // an empty string, and the linked column has no such default either.
                    Assert.Equal(dflt == "" ? 0 : 1, Db.Count("INFORMATION_SCHEMA.COLUMNS", "TABLE_NAME = @p0 AND COLUMN_DEFAULT LIKE @p1", table, "%'" + dflt + "'%"));
                }
            }
            finally
            {
                helper.Drop(new CustomTable { TableName = table });
                helper.Drop(new CustomTable { TableName = colour });
            }
        }

        /// <summary>
        /// CoreTableHelper writes one value into record 1, finds it by e-mail, reads both columns
        /// with their settings and linked text, and Drop removes the table together with its column
        /// and table settings.
        /// </summary>
        [Fact]
        public void CustomTableRecordIsSavedReadAndDroppedWithItsSettings()
        {
            const string table = "U_T002Job";
            var helper = new CoreTableHelper(Db.ConnectionString);
            // The table, columns and settings as TableHelper.Update leaves them; U_Currency links to
            // the core All_Currencies.
            Connection.ExecuteCommandText("IF OBJECT_ID(N'U_T002Job') IS NOT NULL DROP TABLE [dbo].[U_T002Job]; " + Cleanup +
                "CREATE TABLE [dbo].[U_T002Job]([Id] INT IDENTITY(1,1) NOT NULL CONSTRAINT [PK_U_T002Job] PRIMARY KEY, [U_Email] nvarchar(50) NULL, [U_Code] int NULL, [U_Currency] int NULL); " +
                "INSERT INTO [dbo].[All_Currencies] ([CurrencyName], [ISOCurrencyCode], [DateTimeStamp]) VALUES ('T002 Euro', 'EUR', GETDATE()); " +
                "INSERT INTO [dbo].[U_T002Job] ([U_Email], [U_Currency]) SELECT N'a@b.c', MAX([CurrencyId]) FROM [dbo].[All_Currencies]", Db.ConnectionString);
            // The column setting gives U_Code a default of 5, and the table setting makes U_Code
            // the display sort column. Both are written before the helper runs.
            using (var context = new NORDEMEXDbContext(Db.ConnectionString))
            {
                new CustomColumnSettingRepository(context).Add(new CustomColumnSetting { TableName = table, ColumnName = "U_Code", DefaultValue = "5", DateTimeStamp = DateTime.Now });
                new CustomTableSettingRepository(context).Add(new CustomTableSettings { TableName = table, ConfigType = CustomTableConfigType.DisplaySortColumn, Config1 = "U_Code", DateTimeStamp = DateTime.Now });
                context.SaveChanges();
            }
            // PK_Id 1 is the first identity value of the freshly created table, the single row
            // inserted above.
            var record = new CoreTableDetail { TableName = table, PK_Name = "Id", PK_Id = 1 };

            helper.UpdateRecords(new UpdateCoreTableRecordInput { CoreTableDetail = record, UpdateCoreTableRecords = { new UpdateCoreTableRecord { Name = "U_Code", Value = "42" } } });
            var codes = helper.GetIntegerColumnValues(table, "U_Email", "U_Code", "A@B.C");
            var model = new DisplayCustomField { CoreTableDetail = record };
            model.CoreTableColumns.Columns.Add(new DisplayCustomColumn { CustomColumn = new CustomColumn { TableName = table, ColumnName = "U_Code", DataType = "int" } });
            model.CoreTableColumns.Columns.Add(new DisplayCustomColumn { CustomColumn = new CustomColumn { TableName = table, ColumnName = "U_Currency", DataType = "int", LinkTable = "All_Currencies", DisplayColumn1 = "ISOCurrencyCode", DisplayColumn2 = "CurrencyName" } });
            // Values come back in the order the columns were added: U_Code, then U_Currency.
            var values = helper.GetCustomColumnValues(null, model, false, false);
            var currency = helper.GetIntegerColumnValues("All_Currencies", "CurrencyName", "CurrencyId", "T002 Euro");
            // The table and the currency are removed before the asserts, which check only the
            // values captured above.
            helper.Drop(new CustomTable { TableName = table });
            Connection.ExecuteCommandText(Cleanup, Db.ConnectionString);

            Assert.Equal(new[] { 42 }, codes);
            Assert.Equal(new[] { "42", currency.Single().ToString() }, values.Select(v => v.Value));
            // PreSelectValue comes from the column setting's default "5", not from the stored 42.
            Assert.Equal("5", values[0].PreSelectValue);
            // DisplayValue is DisplayColumn1 and DisplayColumn2 of the linked row joined by " - ".
            Assert.Equal("EUR - T002 Euro", values[1].DisplayValue);
            Assert.False(helper.Exists(table));
            using (var context = new NORDEMEXDbContext(Db.ConnectionString))
            {
                // Dropping the table also removed its rows from both settings repositories.
                Assert.False(new CustomColumnSettingRepository(context).Query.Any(s => s.TableName == table));
                Assert.False(new CustomTableSettingRepository(context).Query.Any(s => s.TableName == table));
            }
        }

        // Two columns of a record linked to the same custom table (whose key is Id, as the record's
        // is) each read their own linked record.
        [Fact]
        public void TwoColumnsLinkedToOneTableReadTheirOwnRecords()
        {
            const string table = "U_T035Job", colour = "U_T035Colour";
            var helper = new CoreTableHelper(Db.ConnectionString);
            // Both tables are recreated with an identity key named Id, like the record's own key.
            Connection.ExecuteCommandText("IF OBJECT_ID(N'U_T035Job') IS NOT NULL DROP TABLE [dbo].[U_T035Job]; IF OBJECT_ID(N'U_T035Colour') IS NOT NULL DROP TABLE [dbo].[U_T035Colour]; " +
                "CREATE TABLE [dbo].[U_T035Colour]([Id] INT IDENTITY(1,1) NOT NULL CONSTRAINT [PK_U_T035Colour] PRIMARY KEY, [U_Name] nvarchar(20) NULL); " +
                "CREATE TABLE [dbo].[U_T035Job]([Id] INT IDENTITY(1,1) NOT NULL CONSTRAINT [PK_U_T035Job] PRIMARY KEY, [U_Colour] int NULL, [U_Trim] int NULL)", Db.ConnectionString);
            // Db.Sql returns each new row's identity, so red and blue are the two colour ids.
            int red = Db.Sql("INSERT INTO [dbo].[U_T035Colour] ([U_Name]) VALUES (N'Red')"), blue = Db.Sql("INSERT INTO [dbo].[U_T035Colour] ([U_Name]) VALUES (N'Blue')");
            int job = Db.Sql("INSERT INTO [dbo].[U_T035Job] ([U_Colour], [U_Trim]) VALUES (@p0, @p1)", red, blue);
            var model = new DisplayCustomField { CoreTableDetail = new CoreTableDetail { TableName = table, PK_Name = "Id", PK_Id = job } };
            model.CoreTableColumns.Columns.Add(new DisplayCustomColumn { CustomColumn = new CustomColumn { TableName = table, ColumnName = "U_Colour", DataType = "int", LinkTable = colour, DisplayColumn1 = "U_Name" } });
            model.CoreTableColumns.Columns.Add(new DisplayCustomColumn { CustomColumn = new CustomColumn { TableName = table, ColumnName = "U_Trim", DataType = "int", LinkTable = colour, DisplayColumn1 = "U_Name" } });
            try
            {
                // Both columns look up the same colour table, and each must still return its own
                // stored id: red for U_Colour, blue for U_Trim.
                Assert.Equal(new[] { "U_Colour " + red, "U_Trim " + blue }, helper.GetCustomColumnValues(null, model, false, false).Select(v => v.Name + " " + v.Value));
            }
            finally
            {
                // The job table is dropped before the colour table it refers to.
                helper.Drop(new CustomTable { TableName = table });
                helper.Drop(new CustomTable { TableName = colour });
            }
        }
    }
}
