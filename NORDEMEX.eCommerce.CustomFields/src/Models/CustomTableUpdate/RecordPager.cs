/*
 * Works out paging: total pages from the item count and page size, plus a window of up to ten page
 * links around the current page, which defaults to 1.
 */
using System;

namespace NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate
{
    public class RecordPager
    {
        public RecordPager(int totalItems, int? page, int pageSize)
        {
            // Rounds up, so 95 items at size 10 give 10 pages. A pageSize of 0 throws
            // DivideByZeroException. With 0 items there are 0 pages, and EndPage ends at 0, below
            // StartPage 1.
            int totalPages = (int)Math.Ceiling((decimal)totalItems / (decimal)pageSize);
            int currentPage = page != null ? (int)page : 1;
            int startPage = currentPage - 5;
            int endPage = currentPage + 4;
            // The window runs five pages before to four after. Page 1 of 10 gives -4..5, shifted
            // to 1..10. Page 18 of 20 gives 13..22, clipped to 11..20.
            if (startPage <= 0)
            {
                endPage -= (startPage - 1);
                startPage = 1;
            }
            if (endPage > totalPages)
            {
                endPage = totalPages;
                if (endPage > 10)
                    startPage = endPage - 9;
            }

            TotalItems = totalItems;
            CurrentPage = currentPage;
            PageSize = pageSize;
            TotalPages = totalPages;
            StartPage = startPage;
            EndPage = endPage;
        }

        public int TotalItems { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int TotalPages { get; set; }
        public int StartPage { get; set; }
        public int EndPage { get; set; }
    }
}
