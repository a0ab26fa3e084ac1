/*
 * Holds a requested page number and page size, starting at 1 and 10, and clamped so neither can
 * drop below 1.
 */
namespace Melverix.Linkup.ApiContract
{
    public class GetPagingInfo
    {
        private int _currentPage = 1;
        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                // Zero or negative values become 1, e.g. setting -5 stores 1; there is no upper
                // limit.
                if (value < 1)
                    value = 1;

                _currentPage = value;
            }
        }

        private int _pageSize = 10;
        public int PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                if (value < 1)
                    value = 1;

                _pageSize = value;
            }
        }
    }
}
