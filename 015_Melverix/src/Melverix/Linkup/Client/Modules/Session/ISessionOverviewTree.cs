/*
 * Contract for a component that is given a WPF TreeView and can select either a customer context
 * or a session context.
 */
using System.Windows.Controls;
using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Modules.Session
{
    public interface ISessionOverviewTree
    {
        void Initialize(TreeView treeView);

        void Select(CustomerContext customerContext);

        void Select(SessionContext sessionContext);
    }
}
