namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Paging as the server returned it, with the totals over all pages.
    /// </summary>
    public class ResultPagingInfo
    {
        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        public int TotalPage { get; set; }

        public int TotalCount { get; set; }
    }
}
