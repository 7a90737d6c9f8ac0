/*
 * Models for showing and saving custom fields on one core table record. CoreTableDetail names the
 * record. DisplayCustomField carries the whole form, with one DisplayCustomTable for the core
 * table and one per link table. UpdateCoreTableRecordInput carries submitted values back, split
 * the same way. Constructors fill the lists and the nested table, so a new instance can be filled
 * without null checks.
 */
using NORDEMEX.eCommerce.CustomFields.Entities;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NORDEMEX.eCommerce.CustomFields.Models.CoreTableUpdate
{
    /// <summary>
    /// Identifies one row: the table name, its key column name and its integer key value, like the
    /// pairs in CoreTable.
    /// </summary>
    public class CoreTableDetail
    {
        public string TableName { get; set; }
        public string PK_Name { get; set; }
        public int PK_Id { get; set; }
    }

    public class DisplayCustomColumn
    {
        /// <summary>
        /// MVC picks the "CustomColumn" editor or display template for this property.
        /// </summary>
        [UIHint("CustomColumn")]
        public CustomColumn CustomColumn { get; set; }
        public string Value { get; set; }
        public bool IsCoreLinkTable { get; set; }
        public string DisplayValue { get; set; }
        public string PreSelectValue { get; set; }
        public string PreSelectDisplayValue { get; set; }
        public bool IsDisplayRecord { get; set; }
    }

    public class DisplayCustomTable
    {
        public DisplayCustomTable()
        {
            Columns = new List<DisplayCustomColumn>();
        }

        public string LinkTableName { get; set; }
        public string LinkColumnDescription { get; set; }
        public string CoreColumnName { get; set; }
        public bool ShowAllColumn { get; set; }

        public List<DisplayCustomColumn> Columns { get; set; }
    }

    public class UpdateCoreTableRecordInput
    {
        public UpdateCoreTableRecordInput()
        {
            UpdateLinkTableRecords = new List<UpdateCoreTableRecord>();
            UpdateCoreTableRecords = new List<UpdateCoreTableRecord>();
        }

        public CoreTableDetail CoreTableDetail { get; set; }
        /// <summary>
        /// Values for linked tables and for the core table itself are kept in separate lists.
        /// </summary>
        public List<UpdateCoreTableRecord> UpdateLinkTableRecords { get; set; }
        public List<UpdateCoreTableRecord> UpdateCoreTableRecords { get; set; }
    }

    public class DisplayCustomField
    {
        public DisplayCustomField()
        {
            LinkTableColumns = new List<DisplayCustomTable>();
            CoreTableColumns = new DisplayCustomTable();
        }

        public string PageFormId { get; set; }
        public bool IsTelesales { get; set; }
        public bool DisplayCustomFields { get; set; }
        public string HeadingText { get; set; }
        public CoreTableDetail CoreTableDetail { get; set; }
        public List<DisplayCustomTable> LinkTableColumns { get; set; }
        public DisplayCustomTable CoreTableColumns { get; set; }
    }

    /// <summary>
    /// One submitted field: the column Name with its value, display text and preselected pair,
    /// mirroring DisplayCustomColumn.
    /// </summary>
    public class UpdateCoreTableRecord
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string DisplayValue { get; set; }
        public string PreSelectValue { get; set; }
        public string PreSelectDisplayValue { get; set; }
        public bool IsCoreLinkTable { get; set; }
        public string LinkTableName { get; set; }
        public bool IsDisplayRecord { get; set; }
    }
}
