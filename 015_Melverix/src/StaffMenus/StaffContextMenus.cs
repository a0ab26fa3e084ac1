/*
 * Supplies three cached right-click menus for the staff side: one for an active session, one for
 * answering an incoming transfer, and one for accepting or rejecting a waiting customer. Each
 * getter builds its ContextMenuEx from MenuCommands items on the first call, stores it in a static
 * field and returns that instance afterwards. The items take their target session or customer from
 * the activated context at click time, so one cached menu serves every row.
 */
using MenuDefinitions;
using Melverix.Linkup.Client.Core;
using System.Windows;

namespace StaffMenus
{
    internal class StaffContextMenus
    {
        private static ContextMenuEx sessionContextMenu;
        private static ContextMenuEx transferContextMenu;
        private static ContextMenuEx confirmCustomerContextMenu;

        /// <summary>
        /// The order of the Add calls sets the menu order: remark, exit, transfer, block. Exit asks
        /// for confirmation before leaving, while transfer does not.
        /// </summary>
        public static ContextMenuEx GetSessionMenu()
        {
            if (sessionContextMenu == null)
            {
                MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                mainMenuItemCodonCollection.Add(MenuCommands.CustomerRemark);
                mainMenuItemCodonCollection.Add(MenuCommands.GetExitItem());
                mainMenuItemCodonCollection.Add(MenuCommands.GetTransferItem());
                mainMenuItemCodonCollection.Add(MenuCommands.GetBlockCustomerItem());
                sessionContextMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
            }
            return sessionContextMenu;
        }

        /// <summary>
        /// 获取是否接受转入客户对话的上下文菜单
        /// </summary>
        /// <returns></returns>
        public static ContextMenuEx GetTransferMenu()
        {
            // Accept comes before reject, and neither item asks for confirmation.
            if (transferContextMenu == null)
            {
                MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                mainMenuItemCodonCollection.Add(MenuCommands.GetAcceptTransferItem());
                mainMenuItemCodonCollection.Add(MenuCommands.GetRejectTransferItem());
                transferContextMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
            }
            return transferContextMenu;
        }

        /// <summary>
        /// 获取确认等待中客户的上下文菜单
        /// </summary>
        /// <returns></returns>
        public static ContextMenuEx GetWaitingMenu()
        {
            if (confirmCustomerContextMenu == null)
            {
                MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                mainMenuItemCodonCollection.Add(MenuCommands.GetAcceptWaitingItem());
                mainMenuItemCodonCollection.Add(MenuCommands.GetRejectWaitingItem());
                // Remark and block are appended after the accept/reject pair. Block and remark act
                // on the activated customer context, while accept and reject use the activated
                // session.
                mainMenuItemCodonCollection.Add(MenuCommands.CustomerRemark);
                mainMenuItemCodonCollection.Add(MenuCommands.GetBlockCustomerItem());
                confirmCustomerContextMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
            }
            return confirmCustomerContextMenu;
        }
    }
}
