/*
 * Holds display options for a view; for now that is only scroll bar visibility, stored in a field
 * with a default value.
 */
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    #region ViewSetting

    /// <summary>
    /// 视图设置。
    /// </summary>
    public class ViewSetting
    {
        #region Properties

        /// <summary>
        /// 设置/获取 滚动条可见性。
        /// </summary>
        public ScrollBarVisibility ScrollBarVisibility { get { return this.scrollBarVisibility; } set { this.scrollBarVisibility = value; } }
        /// <summary>
        /// Defaults to Auto, so scroll bars show only when content overflows, unless a caller sets
        /// another value.
        /// </summary>
        private ScrollBarVisibility scrollBarVisibility = ScrollBarVisibility.Auto;

        #endregion

    }

    #endregion
}
