/*
 * Observable list of session tree items, so adds and removals notify bound views. Lookup and
 * removal are keyed by the session context, compared with ==.
 */
using Melverix.Linkup.Client.Core;
using SessionTreeModels;
using System.Collections.ObjectModel;

namespace SessionCollections
{
    class SessionItemCollection : ObservableCollection<SessionTreeItem>
    {
        public bool ContainsSession(SessionContext session)
        {
            foreach (var item in this)
            {
                if (item.Session == session)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes only the first item for the session. With no match, the collection is left
        /// unchanged and no notification is raised.
        /// </summary>
        public void RemoveSessionItem(SessionContext session)
        {
            SessionTreeItem target = null;
            foreach (var item in this)
            {
                if (item.Session == session)
                {
                    target = item;
                    break;
                }
            }
            if (null != target)
            {
                this.Remove(target);
            }
        }
    }
}
