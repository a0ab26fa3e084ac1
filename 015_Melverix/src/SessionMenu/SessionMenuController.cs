/*
 * Adds the Session entries to the main menu through the navigation service: a parent entry plus
 * Accept, Transfer and Exit. Each action and enable check reads the overview tree's current
 * selection at the moment it runs, so the controller keeps no state about the selection. Accept
 * works on SessionOverviewTreeSessionNode selections. Transfer and Exit work on ActiveSessionNode
 * selections. Each action repeats its guards itself, so calling it for a selection that does not
 * qualify does nothing.
 */
using System;
using System.Windows;
using ActiveSessionNodes;
using LocalizedStrings;
using SessionOverview;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;

namespace SessionMenu
{
    class SessionMenuController
    {
        /// <summary>
        /// The tree is only queried for its selected item. It is never changed from here.
        /// </summary>
        private SessionOverviewTree tree;
        private SessionContextService sessionService = ServiceUnity.SessionService;
        private LocalContextService localContextService = ServiceUnity.LocalContextService;
        private INavigationService nav;

        public SessionMenuController(SessionOverviewTree overviewTree, INavigationService navigationService)
        {
            nav = navigationService;
            tree = overviewTree;
            RegisterNavigation();
        }

        private void RegisterNavigation()
        {
            // The parent menu path is the localized Session label placed between two StringTable
            // strings. The parent is registered before the entries under it.
            string treeSessionToken = StringTable.s76oSpVysr(430) + ShellLanguage.Current.Session_MainMenu_Session + StringTable.s76oSpVysr(484);
            nav.Register(treeSessionToken);

            // Accept
            NavigationCodon acceptSession = new NavigationCodon(StringTable.s76oSpVysr(5096) + ShellLanguage.Current.Session_Accept + StringTable.s76oSpVysr(5206))
            {
                Action = AcceptSessionAction,
                IsEnableFunc = IsAcceptSessionFunc
            };

            // Accept is enabled through IsAcceptSessionFunc, which uses the same rules as the
            // action.
            nav.Register(acceptSession);

            // Transfer
            NavigationCodon transferSession = new NavigationCodon(StringTable.s76oSpVysr(5214) + ShellLanguage.Current.Session_Transfer + StringTable.s76oSpVysr(5206))
            {
                Action = TransferSessionAction,
            };

            // No enable check is set for Transfer. The action itself ignores selections that are
            // not active sessions.
            nav.Register(transferSession);

            // Exit
            NavigationCodon exitSession = new NavigationCodon(StringTable.s76oSpVysr(5302) + ShellLanguage.Current.Session_Exit + StringTable.s76oSpVysr(5206))
            {
                Action = ExitSessionAction,
                IsEnableFunc = IsEnableFunc
            };

            // Exit shares IsEnableFunc, which requires the selected session to belong to the local
            // staff.
            nav.Register(exitSession);
        }

        /// <summary>
        /// Handles a waiting session or a transfer addressed to this staff member. Any other
        /// selection or status falls through without calling the session service.
        /// </summary>
        private void AcceptSessionAction()
        {
            object selectedNode = tree.GetSelectedItem();

            if (!(selectedNode is SessionOverviewTreeSessionNode n))
            {
                return;
            }

            var session = n.Session;

            if (session == null)
            {
                return;
            }

            switch (session.Status)
            {
                case EnumSessionStatus.Waiting:
                    this.sessionService.AcceptWatingSession(session);
                    break;
                // A transfer is accepted only when its target staff context is the local one
                // (compared with ==). Otherwise nothing happens.
                case EnumSessionStatus.Transfering:
                    if (session.TransferTargetStaffContext == this.localContextService.StaffContext)
                    {
                        this.sessionService.AcceptTransferringSession(session);
                    }

                    break;
            }
        }

        /// <summary>
        /// Mirrors AcceptSessionAction. For example, a Waiting session gives true, and a
        /// Transferring session aimed at another staff member gives false.
        /// </summary>
        private bool IsAcceptSessionFunc()
        {
            object selectedNode = tree.GetSelectedItem();

            if (!(selectedNode is SessionOverviewTreeSessionNode n))
            {
                return false;
            }

            var session = n.Session;

            if (session == null)
            {
                return false;
            }

            switch (session.Status)
            {
                case EnumSessionStatus.Waiting:
                    return true;
                case EnumSessionStatus.Transfering:
                    if (session.TransferTargetStaffContext == this.localContextService.StaffContext)
                    {
                        return true;
                    }

                    return false;
            }

            // Statuses other than Waiting and Transferring are never acceptable.
            return false;
        }

        private void TransferSessionAction()
        {
            ActiveSessionNode node = tree.GetSelectedItem() as ActiveSessionNode;

            if (node != null)
            {
                this.sessionService.TransferSession(node.Session);
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button. Any answer other than Yes,
        /// including closing the box, cancels the exit.
        /// </summary>
        private void ExitSessionAction()
        {
            ActiveSessionNode node = tree.GetSelectedItem() as ActiveSessionNode;

            if (node == null)
            {
                return;
            }

            if (MessageBox.Show(ShellLanguage.Current.Session_ExitConfirm, ShellLanguage.Current.Notice,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }

            this.sessionService.ExitSession(node.Session);
        }

        /// <summary>
        /// Compares staff by Id rather than by context reference. A selection that is not an active
        /// session gives false.
        /// </summary>
        private bool IsEnableFunc()
        {
            ActiveSessionNode node = tree.GetSelectedItem() as ActiveSessionNode;

            if (node != null)
            {
                if (node.StaffContext.Staff.Id == this.localContextService.Staff.Id)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
