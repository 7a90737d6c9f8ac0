/*
 * Holds the marker value that ColumnHelper compares against GeneratedValue, ignoring case and
 * surrounding spaces.
 */
namespace NORDEMEX.eCommerce.CustomFields.Consts
{
    public class CustomColumnConsts
    {
        public const string SAPGenerated = "SAPGenerated";
    }
}
