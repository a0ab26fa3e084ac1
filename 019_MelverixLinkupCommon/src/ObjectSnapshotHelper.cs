/*
 * Gives an object an undo point. Snapshot keeps the clone that the target makes of itself. Revert
 * copies every public instance property that can be read and written and has no index parameters
 * from that clone back onto the target. AcceptChange drops the clone. Revert does not clear the
 * snapshot, so calling it twice restores the same values twice.
 */
using System.Reflection;

namespace Melverix.Linkup.Common
{
    /// <summary>
    /// Keeps a memberwise copy of its target: Snapshot saves it, Revert writes the saved property
    /// values back, AcceptChange drops it.
    /// </summary>
    public class ObjectSnapshotHelper : ISnapshot
    {
        /// <summary>
        /// Static, so an accessor built for a property is reused by all helpers.
        /// </summary>
        private static readonly PropertyAccessorCache accessors = new PropertyAccessorCache();

        private readonly IObjectSnapshotHelper target;

        private object snapshot;

        public ObjectSnapshotHelper(IObjectSnapshotHelper target)
        {
            this.target = target;
        }

        public object Copy()
        {
            return target.GetMemberwiseClone();
        }

        public void Snapshot()
        {
            snapshot = Copy();
        }

        public void AcceptChange()
        {
            snapshot = null;
        }

        public void Revert()
        {
            if (snapshot == null)
            {
                return;
            }

            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    IPropertyAccessor accessor = accessors.Get(property);
                    accessor.SetValue(target, accessor.GetValue(snapshot));
                }
            }
        }
    }
}
