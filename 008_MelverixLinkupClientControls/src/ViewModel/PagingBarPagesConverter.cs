/*
 * Builds the list of page numbers a paging bar shows around the current page, bounded below by 1
 * and above by PagingBarArgs.TotalPage. PagingBarArgs must be assigned before a parseable value
 * reaches the window-building step, or reading TotalPage throws.
 */
using Melverix.Linkup.Client.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

namespace Melverix.Linkup.Client.Controls.ViewModel
{
    /// <summary>
    /// PagingBarPages 的集合的转换器
    /// </summary>
    class PagingBarPagesConverter : IValueConverter
    {
        //计算页码的数值来源
        public PagingBarArgs PagingBarArgs { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int currentPage = 1;
            List<int> pages = new List<int>();

            // TryParse leaves currentPage at 0 on failure, so null yields [1] while unparseable
            // text yields [0].
            if (value == null || !int.TryParse(value.ToString(), out currentPage))
            {
                //value == null (不进行分页)
                pages.Add(currentPage);
                return pages;
            }

            if (currentPage < 1)
            {
                currentPage = 1;
            }

            //每个集合显示10页
            int totalPage = PagingBarArgs.TotalPage; //总页数
            pages.Add(currentPage);

            bool addedFront = false;
            bool addedBelow = false;
            // Each pass adds at most one page before and one after the range, and the count is
            // checked only after a pass. Current 20 of 50 grows 1, 3, 5, 7, 9, 11 and returns 15
            // to 25; current 1 of 50 grows only forward and returns 1 to 10. The loop ends once
            // neither side can grow.
            do
            {
                addedFront = false;
                addedBelow = false;

                int pageFront = (pages[0] - 1);
                if (pageFront > 0)
                {
                    pages.Insert(0, pageFront);
                    addedFront = true;
                }

                int pageBelow = (pages[pages.Count - 1] + 1);
                if (pageBelow <= totalPage)
                {
                    pages.Add(pageBelow);
                    addedBelow = true;
                }
            } while (pages.Count < 10 && (addedFront || addedBelow));

            return pages;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
