/*
 * Checks how RecordPager, at 10 items a page, counts pages and picks a window of up to ten page
 * links. 300 items give 30 pages and 41 give 5, rounded up. Page 15 shows 10 to 19, and a null
 * page counts as page 1.
 */
using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
using Xunit;

namespace NORDEMEX.Tests.CustomFields
{
    public class RecordPagerTests
    {
        [Theory]
        [InlineData(300, 3, 30, 1, 10)]
        [InlineData(300, 15, 30, 10, 19)]
        [InlineData(300, 29, 30, 21, 30)]
        [InlineData(41, null, 5, 1, 5)]
        public void ShowsTenPagesAroundTheCurrentOne(int items, int? page, int totalPages, int startPage, int endPage)
        {
            var pager = new RecordPager(items, page, 10);

            Assert.Equal(totalPages, pager.TotalPages);
            Assert.Equal(page ?? 1, pager.CurrentPage);
            Assert.Equal(startPage, pager.StartPage);
            Assert.Equal(endPage, pager.EndPage);
        }
    }
}
