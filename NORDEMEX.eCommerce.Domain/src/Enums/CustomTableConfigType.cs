
/*
 * Four table configuration settings, numbered 1 to 4, with no Description attributes.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum CustomTableConfigType
    {
        DisplayColumn = 1,
        DisplaySortColumn = 2,
        DisplayRecord = 3,
        TriggerContent = 4
    }
}
