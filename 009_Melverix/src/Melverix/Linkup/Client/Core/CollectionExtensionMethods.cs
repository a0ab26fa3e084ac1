/*
 * Adds each element of items to the collection in order through its Add, so an
 * ObservableCollection raises one change notification per element.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 集合扩展方法。
    /// </summary>
    public static class CollectionExtensionMethods
    {
        /// <summary>
        /// 依次添加多个元素。
        /// </summary>
        public static void AddRange<T>(this Collection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
