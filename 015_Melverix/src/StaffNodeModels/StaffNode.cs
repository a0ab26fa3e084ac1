/*
 * Models one staff member in the session tree as two fixed group items, chatting and transferring,
 * that hold that staff's sessions. The constructor fills the groups from the session service's
 * list for the staff. AddSession, RemoveSession and UpdateSession keep the groups in step by
 * routing each session to a group by its status. For a non-null staff, the children list holds the
 * two groups with chatting first.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using StaffTreeModels;
using System.Collections.Generic;

namespace StaffNodeModels
{
    class StaffNode
    {
        /// <summary>
        /// Shared by all instances and fetched once, when the type is first used.
        /// </summary>
        private static readonly SessionContextService _SessionService = ServiceUnity.SessionService;

        private StaffTreeItem _ChattingItem;
        private StaffTreeItem _TransferringItem;
        private List<StaffTreeItem> _Children = new List<StaffTreeItem>();

        public bool IsExpanded
        {
            get { return true; }
        }

        public Staff Staff { get; private set; }

        public List<StaffTreeItem> GetChildren()
        {
            return this._Children;
        }

        public StaffTreeItem GetChattingItem()
        {
            return this._ChattingItem;
        }

        public StaffTreeItem GetTransferringItem()
        {
            return this._TransferringItem;
        }

        /// <summary>
        /// With a null staff the constructor returns early, leaving Staff and both group items null
        /// and the children list empty.
        /// </summary>
        public StaffNode(Staff staff)
        {
            if (null == staff)
            {
                return;
            }
            this.Staff = staff;
            this._ChattingItem = new StaffTreeItem(ShellLanguage.Current.Session_Tree_Chatting, this.Staff);
            this._TransferringItem = new StaffTreeItem(ShellLanguage.Current.Session_Tree_Transferring, this.Staff);
            this._Children.Add(this._ChattingItem);
            this._Children.Add(this._TransferringItem);
            foreach (var session in _SessionService.GetSessionListByStaff(staff.Id))
            {
                if (null != session)
                {
                    this.AddSession(session);
                }
            }
        }

        public StaffTreeItem FindItemForSession(SessionContext session)
        {
            if (this._ChattingItem.HasSession(session))
            {
                return this._ChattingItem;
            }
            if (this._TransferringItem.HasSession(session))
            {
                return this._TransferringItem;
            }
            return null;
        }

        /// <summary>
        /// Only Chatting and Transferring sessions are placed. Any other status is ignored, so the
        /// session appears in neither group.
        /// </summary>
        public void AddSession(SessionContext session)
        {
            if (null == session)
            {
                return;
            }
            if (session.Status == EnumSessionStatus.Chatting)
            {
                this._ChattingItem.AddSession(session);
                return;
            }
            if (session.Status == EnumSessionStatus.Transferring)
            {
                this._TransferringItem.AddSession(session);
            }
        }

        public void RemoveSession(SessionContext session)
        {
            if (null == session)
            {
                return;
            }
            var item = this.FindItemForSession(session);
            if (null == item)
            {
                return;
            }
            item.RemoveSession(session);
        }

        /// <summary>
        /// Removing and then re-adding moves a session to the group that matches its current
        /// status. For example, a session that goes from Transferring to Chatting leaves the
        /// transferring group and joins the chatting one. A session with any other status just
        /// drops out.
        /// </summary>
        public void UpdateSession(SessionContext session)
        {
            if (null == session)
            {
                return;
            }
            this.RemoveSession(session);
            this.AddSession(session);
        }
    }
}
