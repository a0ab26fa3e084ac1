/*
 * Tree view item that stores, through its get and set methods, the setup page view it represents.
 */
using System.Windows.Controls;
using Melverix.Linkup.Client.Core;

namespace SetupTreeItems
{
    internal class SetupPageTreeItem : TreeViewItem
    {
        public ISetupPageView GetSetupPage() { return _SetupPage; }
        public void SetSetupPage(ISetupPageView setupPage) { _SetupPage = setupPage; }
        ISetupPageView _SetupPage;//代表这个TreeViewItem来源于哪个View
    }
}
