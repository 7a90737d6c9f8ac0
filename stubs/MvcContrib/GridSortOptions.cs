// Stand-in for MvcContrib's grid sort options (no registry serves MvcContrib): only the members
// the project calls, the column to sort by and its direction.
using MvcContrib.Sorting;

namespace MvcContrib.UI.Grid
{
    public class GridSortOptions
    {
        public string Column { get; set; }
        public SortDirection Direction { get; set; }
    }
}
