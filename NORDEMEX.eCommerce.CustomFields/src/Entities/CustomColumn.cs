/*
 * Holds the definition of one custom column: its table, name, type, length limit, display and
 * default settings, and an optional link to another table whose records are kept in
 * LinkCoreTableRecords.
 */
using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.CustomFields.Entities
{
    public class CustomColumn
    {
        public CustomColumn()
        {
            // Starts with an empty list so callers can add linked records without a null check.
            LinkCoreTableRecords = new List<LinkCoreTableRecord>();
        }

        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public string Description { get; set; }
        public string LinkTable { get; set; }
        public string DisplayColumn1 { get; set; }
        public string DisplayColumn2 { get; set; }
        public int? MaxLength { get; set; }
        public bool Required { get; set; }
        public bool Visible { get; set; }
        public string DefaultValue { get; set; }
        public string GeneratedValue { get; set; }
        public bool ShowAllColumn { get; set; }
        public int SortOrder { get; set; }
        public List<LinkCoreTableRecord> LinkCoreTableRecords { get; set; }
    }
}
