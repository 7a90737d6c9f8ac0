/*
 * Pairs a table name with the alias it goes by.
 */
namespace NORDEMEX.eCommerce.CustomFields.Models.CoreTableUpdate
{
    public class TableAlias
    {
        public string AliasName { get; set; }
        public string TableName { get; set; }
    }
}
