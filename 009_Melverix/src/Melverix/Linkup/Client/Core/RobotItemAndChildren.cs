using System.Collections.ObjectModel;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Robot item as a tree node: its child items and the node that holds it (null at the root).
    /// </summary>
    public class RobotItemAndChildren : RobotItem
    {
        public ObservableCollection<RobotItemAndChildren> Children { get; set; } = new ObservableCollection<RobotItemAndChildren>();

        public RobotItemAndChildren Parent { get; set; }
    }
}
