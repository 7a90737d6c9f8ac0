// Stand-in for MvcContrib's sort direction (no registry serves MvcContrib). The custom-field
// procedures receive it by name as their @SortOrder value.
namespace MvcContrib.Sorting
{
    public enum SortDirection
    {
        Ascending,
        Descending
    }
}
