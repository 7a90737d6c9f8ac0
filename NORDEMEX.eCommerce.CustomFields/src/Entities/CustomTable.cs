/*
 * Describes one custom table by name and display settings, and collects its column definitions in
 * Columns, which starts as an empty list.
 */
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.CustomFields.Entities
{
    public class CustomTable
    {
        public CustomTable()
        {
            Columns = new List<CustomColumn>();
        }
        public string TableName { get; set; }
        public string DisplaySortColumn { get; set; }
        public string DisplayEcommerceRecord { get; set; }
        public string DisplayTelesalesRecord { get; set; }
        public List<CustomColumn> Columns { get; set; }

    }
}
