/*
 * Top node for one staff member, labelled with the Session_Tree_MyChat text for the local staff
 * and with the staff name otherwise. It builds two child groups one level deeper, for chatting and
 * for transferring sessions. It then attaches a context menu: for other staff, one with a call
 * item and a friend-list item; for the local staff, one from ContextMenuProvider.
 */
using ChattingStaffNodes;
using SessionMenus;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using System.Windows;
using System.Windows.Controls;
using TransferringSessionNodes;
using TreeNodes;

namespace StaffTreeNodes
{
    class StaffNode : TreeNodeBase
    {
       private static readonly StaffContextService staffContextService = ServiceUnity.StaffContext;

        private ContextMenu _staffListContextMenu;
        private StaffContext _staffContext;
        public StaffContext StaffContext
        {
            get { return _staffContext; }
            private set
            {
                _staffContext = value;
                // The header is set as a side effect of assigning StaffContext, comparing Staff
                // references with the local staff.
                if(_staffContext.Staff == GetLocalContext().Staff)
                    Header = ShellLanguage.Current.Session_Tree_MyChat;
                else
                    Header = _staffContext.Staff.Name;
            }
        }
        public StaffNode(int depth, ISessionOverviewTree tree, StaffContext staffContext)
            : base(depth, tree)
        {
            // A null staff context leaves the node without header, children or menu.
            if (staffContext == null)
                return;

            Depth = depth;
            StaffContext = staffContext;

            ChattingSessionsNode watch = 
                new ChattingSessionsNode(Depth + 1, GetTree(), StaffContext);
            AddChild(watch);

            TransferringSessionsNode transfer =
                new TransferringSessionsNode(Depth + 1, GetTree(), StaffContext);
            AddChild(transfer);

            if(StaffContext.Staff.Id != GetLocalContext().Staff.Id)
            {
                CreateStaffListContextMenu();
            }
            else
            {
                // The local staff member gets the provider's menu instead of the call and
                // friend-list items; a null result leaves no menu attached.
                _staffListContextMenu = ContextMenuProvider.CreateContextMenu();
            }

            if (_staffListContextMenu != null)
            {
                SetContextMenu(_staffListContextMenu);
            }
        }

         private void CreateStaffListContextMenu()
        {
            _staffListContextMenu = new ContextMenu();
            var invite = new MenuItem
             {
                Header = ShellLanguage.Current.Session_Tree_Call,
            };

            invite.Click += (sender, e) =>
            {
                if (!StaffContext.Online)
                {
                    MessageBox.Show(ShellLanguage.Current.Session_Tree_FriendIsNotOnline);
                    return;
                }
            };
            _staffListContextMenu.Items.Add(invite);

            var listView = new MenuItem
            {
                Header = ShellLanguage.Current.Session_Tree_ShowFriendList
            };

            listView.Click += (sender, e) =>
            {
                FriendListView.ShowInstance();
            };
            _staffListContextMenu.Items.Add(listView);

            // Before each opening, the call item is enabled from the current online state, so it
            // reflects changes made after the menu was built.
            _staffListContextMenu.ContextMenuOpening += (sender, e) =>
            {
                invite.IsEnabled = StaffContext.Online;
            };
        }
    }
}
