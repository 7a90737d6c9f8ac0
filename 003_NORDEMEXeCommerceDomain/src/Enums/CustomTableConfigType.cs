
namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// No Description attributes here, so display code falls back to the member names.
    /// </summary>
    public enum CustomTableConfigType
    {
        DisplayColumn = 1,
        SortColumn = 2,
        DisplayRecord = 3,
        Trigger = 4
    }
}
