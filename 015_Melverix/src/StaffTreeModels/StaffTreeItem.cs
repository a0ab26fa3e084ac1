/*
 * Group node under a staff member that holds a named set of that staff's sessions, exposed as an
 * observable collection for binding.
 */
using Melverix.Linkup.Client.Core;
using SessionCollections;
using SessionTreeModels;

namespace StaffTreeModels
{
    class StaffTreeItem
    {
        private SessionItemCollection _Sessions = new SessionItemCollection();

        public Staff Staff { get; private set; }

        public string Name { get; private set; }

        public bool IsExpanded
        {
            get { return true; }
        }

        public StaffTreeItem(string name, Staff staff)
        {
            this.Name = name;
            this.Staff = staff;
        }

        /// <summary>
        /// Returns the live collection, so changes made through this group show up in the bound
        /// view.
        /// </summary>
        public SessionItemCollection GetSessions()
        {
            return this._Sessions;
        }

        /// <summary>
        /// Skips sessions already present, so repeated adds leave a single item. Each new item
        /// carries this group's staff.
        /// </summary>
        public void AddSession(SessionContext session)
        {
            if (this._Sessions.ContainsSession(session))
            {
                return;
            }
            var item = new SessionTreeItem(this.Staff, session);
            this._Sessions.Add(item);
        }

        public void RemoveSession(SessionContext session)
        {
            this._Sessions.RemoveSessionItem(session);
        }

        public bool HasSession(SessionContext session)
        {
            return this._Sessions.ContainsSession(session);
        }
    }
}
