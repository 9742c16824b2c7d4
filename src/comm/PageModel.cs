/*
 * Holds one page of T items along with the page size, page index and total record count.
 */
using System.Collections.Generic;

namespace msgSystem.comm
{
    public class PageModel<T>
    {
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }

        public List<T> PageData { get; set; }
    }
}
