/*
 * Defines the context-menu items the menu builders use, each as a static MenuItemCodon, and
 * exposes them through getters and one property. The static constructor creates all items once,
 * before any member of the type is first used. No Action reads its data argument. Customer items
 * read ActivatedCustomerContext, session items read ActivatedSession, and status items call
 * ChangeStatus directly. Blocking a customer, exiting a session and rejecting a waiting session go
 * through a Yes/No dialog that defaults to No.
 */
using Prism.Ioc;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using System;
using System.Windows;

namespace MenuDefinitions
{
    internal static class MenuCommands
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so ServiceUnity and
        /// ApiUnity must already be set up when MenuCommands is first touched. These references are
        /// captured once and, being readonly, are never re-read.
        /// </summary>
        private static readonly IContainerExtension container = ServiceUnity.Container;
        private static readonly SessionContextService sessionContextService = ServiceUnity.SessionService;
        private static readonly IContactService contactService = ServiceUnity.ContactService;
        private static readonly StaffContextService staffContextService = ServiceUnity.StaffContext;
        private static readonly CustomerContextService customerContextService = ServiceUnity.CustomerContext;
        private static readonly LocalContextService localContextService = ServiceUnity.LocalContextService;
        private static readonly CustomerApi customerApi = ApiUnity.Instance.Customer;

        #region 上下文菜单项
        private static MenuItemCodon customerEditMenuItem;
        /// <summary>
        /// The same instance is returned to the customer, staff-session and waiting menus, which
        /// all add it.
        /// </summary>
        public static MenuItemCodon CustomerRemark => customerEditMenuItem;

        /// <summary>
        /// 屏蔽客户上下文菜单项
        /// </summary>
        private static MenuItemCodon closeSessionMenuItem;

        /// <summary>
        /// 屏蔽客户上下文菜单项
        /// </summary>
        public static MenuItemCodon GetBlockCustomerItem()
        {
            // Returns the item whose action blocks the activated customer through the customer API
            // after a Yes confirmation.
            return closeSessionMenuItem;
        }

        /// <summary>
        /// 移除客户上下文菜单项
        /// </summary>
        private static MenuItemCodon transferSessionMenuItem;

        /// <summary>
        /// 移除客户上下文菜单项
        /// </summary>
        public static MenuItemCodon GetRemoveCustomerItem()
        {
            // The returned item removes the activated customer context from customerContextService
            // without asking for confirmation.
            return transferSessionMenuItem;
        }


        /// <summary>
        /// 聊天用户上下文菜单项
        /// </summary>
        private static MenuItemCodon chatMenuItem;

        /// <summary>
        /// 聊天用户上下文菜单项
        /// </summary>
        public static MenuItemCodon GetStartChatItem()
        {
            // The returned item opens a direct dialog with the activated customer through
            // sessionContextService.DirectDialog.
            return chatMenuItem;
        }

        /// <summary>
        /// 设置客户分类上下文菜单项
        /// </summary>
        private static MenuItemCodon changeToExternalContactMenuItem;

        private static MenuItemCodon changeToLocalContactMenuItem;
        public static MenuItemCodon GetPreviewItem()
        {
            return changeToLocalContactMenuItem;
        }

        private static MenuItemCodon placeholderMenuItem;
        public static MenuItemCodon GetPlaceholderItem()
        {
            return placeholderMenuItem;
        }

        /// <summary>
        /// 退出菜单项
        /// </summary>
        private static MenuItemCodon exitMenuItem;
        /// <summary>
        /// 退出菜单项
        /// </summary>
        public static MenuItemCodon GetExitItem()
        {
            return exitMenuItem;
        }

        /// <summary>
        /// 转接菜单项
        /// </summary>
        private static MenuItemCodon transferMenuItem;

        /// <summary>
        /// 转接菜单项
        /// </summary>
        public static MenuItemCodon GetTransferItem()
        {
            // The returned item starts a transfer of the activated session without a confirmation
            // dialog.
            return transferMenuItem;
        }

        /// <summary>
        /// 空闲菜单项
        /// </summary>
        private static MenuItemCodon idleMenuItem;
        public static MenuItemCodon GetIdleStatusItem()
        {
            return idleMenuItem;
        }

        /// <summary>
        /// 正忙菜单项
        /// </summary>
        private static MenuItemCodon busyMenuItem;

        /// <summary>
        /// 正忙菜单项
        /// </summary>
        public static MenuItemCodon GetBusyStatusItem()
        {
            return busyMenuItem;
        }

        /// <summary>
        /// 离开菜单项
        /// </summary>
        private static MenuItemCodon leaveMenuItem;
        /// <summary>
        /// 离开菜单项
        /// </summary>
        public static MenuItemCodon GetLeaveStatusItem()
        {
            return leaveMenuItem;
        }

        /// <summary>
        /// 转入菜单项
        /// </summary>
        private static MenuItemCodon toMenuItem;
        /// <summary>
        /// 转入菜单项
        /// </summary>
        public static MenuItemCodon GetAcceptTransferItem()
        {
            // This item uses the same header text as the transfer item, but its action accepts an
            // incoming transferred session rather than starting a transfer.
            return toMenuItem;
        }

        /// <summary>
        /// 拒绝转入菜单项
        /// </summary>
        private static MenuItemCodon rejectTransferMenuItem;
        /// <summary>
        /// 拒绝转入菜单项
        /// </summary>
        public static MenuItemCodon GetRejectTransferItem()
        {
            return rejectTransferMenuItem;
        }

        /// <summary>
        /// 确认菜单项
        /// </summary>
        private static MenuItemCodon confirmMenuItem;
        /// <summary>
        /// 拒绝菜单项
        /// </summary>
        private static MenuItemCodon rejectMenuItem;

        /// <summary>
        /// 确认菜单项
        /// </summary>
        public static MenuItemCodon GetAcceptWaitingItem()
        {
            // The returned item accepts the activated session as a waiting session with no
            // confirmation, unlike the reject item.
            return confirmMenuItem;
        }

        /// <summary>
        /// 拒绝菜单项
        /// </summary>
        public static MenuItemCodon GetRejectWaitingItem()
        {
            return rejectMenuItem;
        }
        #endregion


        /// <summary>
        /// Runs once, before the first access to any MenuCommands member. Each Header value is read
        /// from the current language object at that moment, so later language switches do not
        /// re-run this code.
        /// </summary>
        static MenuCommands()
        {
            #region 上下文菜单项
            customerEditMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_ContextMenu_ModifyCustomerInfo,
                Action = data =>
                {
                    // This guard is repeated in every customer item: with no activated customer
                    // context, a click does nothing.
                    if (customerContextService.ActivatedCustomerContext == null)
                    {
                        return;
                    }

                    // The view is resolved from the container on each click and filled with the
                    // activated customer's Customer. It is then shown as a modal dialog, so this
                    // action blocks until the dialog closes.
                    var view = container.Resolve<CustomerEditView>();
                    view.SetEditModel(customerContextService.ActivatedCustomerContext.Customer);
                    view.ShowDialog();
                }
            };

            closeSessionMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_ContextMenu_BlockCustomer,
                Action = data =>
                {
                    if (customerContextService.ActivatedCustomerContext == null)
                    {
                        return;
                    }

                    // The default result is No, so only an explicit Yes reaches the API call
                    // below.
                    var r = MessageBox.Show(ShellLanguage.Current.Session_ContextMenu_BlockCustomerConfirm, ShellLanguage.Current.Notice, MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.No);

                    if (r != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // Only the activated context's CustomerId goes into the request.
                    BlockCustomerArgs args = new BlockCustomerArgs();
                    args.CustomerId = customerContextService.ActivatedCustomerContext.CustomerId;
                    customerApi.BlockCustomer(args);
                }
            };

            transferSessionMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_ContextMenu_RemoveCustomer,
                Action = data =>
                {
                    if (customerContextService.ActivatedCustomerContext == null)
                    {
                        return;
                    }

                    // Passes the activated context object itself, so the removal targets whichever
                    // customer was activated when the item was clicked.
                    customerContextService.RemoveCustomerContext(customerContextService.ActivatedCustomerContext);
                }
            };

            chatMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_StartChat,
                Action = data =>
                {
                    if (customerContextService.ActivatedCustomerContext == null)
                    {
                        return;
                    }

                    // The activated context is handed over whole; DirectDialog decides which
                    // session to open or create for it.
                    sessionContextService.DirectDialog(customerContextService.ActivatedCustomerContext);
                }
            };

            changeToExternalContactMenuItem = new MenuItemCodon()
            {
                Header = "设置为输送人员",
                Action = data =>
                {
                    if (customerContextService.ActivatedCustomerContext == null)
                    {
                        return;
                    }

                    // Passes the Customer object rather than the context, unlike the remove and
                    // chat items.
                    contactService.SetCustomerCategory(customerContextService.ActivatedCustomerContext.Customer);
                }
            };

            changeToLocalContactMenuItem = new MenuItemCodon()
            {
                Header = "删除联系人",
                Action = data =>
                {
                    if (customerContextService.ActivatedCustomerContext == null)
                    {
                        return;
                    }
                }
            };

            placeholderMenuItem = new MenuItemCodon()
            {
                Header = string.Empty,
                Action = data =>
                {
                }
            };

            exitMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_Exit,
                Action = data =>
                {
                    // Reading ActivatedSession into a local means the null check, the confirmation
                    // and ExitSession all use the same session, even if activation changes while
                    // the modal dialog is open.
                    var sessionContext = sessionContextService.ActivatedSession;
                    if (sessionContext == null)
                    {
                        return;
                    }

                    var r = MessageBox.Show(ShellLanguage.Current.Session_ExitConfirm, ShellLanguage.Current.Notice, MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.No);

                    if (r != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // Reached only after Yes. The session captured before the dialog is the one
                    // that is exited.
                    sessionContextService.ExitSession(sessionContext);
                }
            };

            transferMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_Transfer,
                Action = data =>
                {
                    var sessionContext = sessionContextService.ActivatedSession;
                    if (sessionContext == null)
                    {
                        return;
                    }

                    // Unlike exiting, transferring asks for no confirmation.
                    sessionContextService.TransferSession(sessionContext);
                }
            };

            idleMenuItem = new MenuItemCodon()
            {
                Header = CommonLanguage.Current.EnumStaffOnlineStatus_Idle,
                Action = data =>
                {
                    // Status items have no guard and ask for no confirmation. Each passes its own
                    // EnumStaffOnlineStatus value to ChangeStatus.
                    localContextService.ChangeStatus(EnumStaffOnlineStatus.Idle);
                }
            };

            busyMenuItem = new MenuItemCodon()
            {
                Header = CommonLanguage.Current.EnumStaffOnlineStatus_Busy,
                Action = data =>
                {
                    localContextService.ChangeStatus(EnumStaffOnlineStatus.Busy);
                }
            };

            leaveMenuItem = new MenuItemCodon()
            {
                Header = CommonLanguage.Current.EnumStaffOnlineStatus_Leave,
                Action = data =>
                {
                    localContextService.ChangeStatus(EnumStaffOnlineStatus.Leave);
                }
            };

            toMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_Transfer,
                Action = data =>
                {
                    // The same local-capture pattern applies to all remaining session items, so
                    // each call gets the session that passed the null check.
                    var sessionContext = sessionContextService.ActivatedSession;
                    if (sessionContext == null)
                    {
                        return;
                    }

                    // Accepts the incoming transfer immediately, with no confirmation.
                    sessionContextService.AcceptTransferringSession(sessionContext);
                }
            };

            rejectTransferMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_Reject,
                Action = data =>
                {
                    var sessionContext = sessionContextService.ActivatedSession;
                    if (sessionContext == null)
                    {
                        return;
                    }

                    // Rejecting a transfer asks for no confirmation, unlike rejecting a waiting
                    // session below.
                    sessionContextService.RejectTransferringSession(sessionContext);
                }
            };

            confirmMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_Accept,
                Action = data =>
                {
                    var sessionContext = sessionContextService.ActivatedSession;
                    if (sessionContext == null)
                    {
                        return;
                    }

                    // Accepting a waiting session needs no confirmation. Only its rejection
                    // counterpart prompts the user.
                    sessionContextService.AcceptWatingSession(sessionContext);
                }
            };

            rejectMenuItem = new MenuItemCodon()
            {
                Header = ShellLanguage.Current.Session_Reject,
                Action = data =>
                {
                    var sessionContext = sessionContextService.ActivatedSession;
                    if (sessionContext == null)
                    {
                        return;
                    }

                    // Uses the Question icon and defaults to No. Any result other than Yes leaves
                    // the waiting session untouched.
                    var r = MessageBox.Show(ShellLanguage.Current.Session_RejectConfirm, ShellLanguage.Current.Notice, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);

                    if (r == MessageBoxResult.Yes)
                    {
                        sessionContextService.RejectWaitingSession(sessionContext);
                    }
                }
            };
        }
        #endregion
    }
}
