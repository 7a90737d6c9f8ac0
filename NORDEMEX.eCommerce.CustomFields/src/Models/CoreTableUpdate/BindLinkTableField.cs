/*
 * Plain holder of options for searching or binding a link table's records: the table, two display
 * columns, search term, searchIds, page and a telesales flag.
 */
namespace NORDEMEX.eCommerce.CustomFields.Models.CoreTableUpdate
{
    public class BindLinkTableField
    {
        public bool IsLinkedTableSearch { get; set; }
        public string TableName { get; set; }
        public string DisplayColumn1 { get; set; }
        public string DisplayColumn2 { get; set; }
        public bool IsTelesales { get; set; }
        public string SearchTerm { get; set; }
        public string searchIds { get; set; }
        public int Page { get; set; }
    }
}
