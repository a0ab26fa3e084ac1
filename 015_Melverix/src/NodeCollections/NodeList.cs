/*
 * Observable list of tree nodes, so a bound view sees adds and removes.
 */
using System.Collections.ObjectModel;
using TreeNodes;

namespace NodeCollections
{
    class NodeList : ObservableCollection<TreeNodeBase>
    {
    }
}
