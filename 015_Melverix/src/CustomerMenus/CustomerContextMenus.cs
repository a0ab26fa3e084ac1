/*
 * Hands out cached right-click menus for customer entries: one for PC customers, one for every
 * other device value, and one for staff. Each menu is assembled from shared MenuCommands items on
 * its first request and kept in a static field, and later calls return that same instance. The
 * items act on whatever customer context is activated when they are clicked, not on the context
 * passed in here.
 */
using MenuDefinitions;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;

namespace CustomerMenus
{
    internal static class CustomerContextMenus
    {
        private static ContextMenuEx pcContextMenu;
        private static ContextMenuEx mobileContextMenu;

        public static ContextMenuEx staffMenu;

        public static ContextMenuEx GetCustomerMenu(CustomerContext customerContext)
        {
            // Only Device is read from customerContext, and it only picks which cached menu to
            // return. The PC menu has the remark item between start-chat and block. Any other
            // device value gets just start-chat and block.
            if (customerContext.Device == EnumCustomerDeviceType.PC)
            {
                if (pcContextMenu == null)
                {
                    MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                    mainMenuItemCodonCollection.Add(MenuCommands.GetStartChatItem());
                    mainMenuItemCodonCollection.Add(MenuCommands.CustomerRemark);
                    mainMenuItemCodonCollection.Add(MenuCommands.GetBlockCustomerItem());
                    pcContextMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
                }
                return pcContextMenu;

            }
            else
            {
                if (mobileContextMenu == null)
                {
                    MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                    mainMenuItemCodonCollection.Add(MenuCommands.GetStartChatItem());
                    mainMenuItemCodonCollection.Add(MenuCommands.GetBlockCustomerItem());
                    mobileContextMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
                }
                return mobileContextMenu;

            }
        }

        /// <summary>
        /// Built once in the same way as the customer menus. It offers remove, remark and block, in
        /// that order.
        /// </summary>
        public static ContextMenuEx GetStaffMenu()
        {
            if (staffMenu == null)
            {
                MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                mainMenuItemCodonCollection.Add(MenuCommands.GetRemoveCustomerItem());
                mainMenuItemCodonCollection.Add(MenuCommands.CustomerRemark);
                mainMenuItemCodonCollection.Add(MenuCommands.GetBlockCustomerItem());
                staffMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
            }
            return staffMenu;
        }
    }
}
