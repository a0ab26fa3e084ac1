/*
 * Leaf item of the session tree that pairs a session with its staff, with a display name computed
 * on demand.
 */
using Melverix.Linkup.Client.Core;

namespace SessionTreeModels
{
    class SessionTreeItem
    {
        private string _Name;

        public Staff Staff { get; private set; }

        public SessionContext Session { get; private set; }

        public string Name
        {
            get
            {
                // A null or empty result is not cached, so such names are recomputed on each read.
                if (string.IsNullOrEmpty(this._Name))
                {
                    this._Name = SessionExtensionMethods.GetName(this.Session);
                }
                return this._Name;
            }
        }

        public SessionTreeItem(Staff staff, SessionContext session)
        {
            this.Staff = staff;
            this.Session = session;
        }
    }
}
