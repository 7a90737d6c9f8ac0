/*
 * Shapes for linking to a core table: its name and key column, one record as a nullable id with a
 * name, and a page of records with a total count.
 */
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate
{
    public class LinkCoreTable
    {
        public string PrimaryKey { get; set; }

        public string TableName { get; set; }
    }

    public class LinkCoreTableRecord
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class LinkCoreTableRecordPager
    {
        public LinkCoreTableRecordPager()
        {
            LinkCoreTableRecords = new List<LinkCoreTableRecord>();
        }

        public List<LinkCoreTableRecord> LinkCoreTableRecords { get; set; }
        public int TotalRecords { get; set; }
    }
}
