/*
 * Tab item whose default style is looked up under its own type.
 */
using System.Windows.Controls;

namespace App.Tabs
{
    internal class StyledTabItem : System.Windows.Controls.TabItem
    {
        public StyledTabItem()
        {
            this.DefaultStyleKey = typeof(StyledTabItem);
        }
    }
}
