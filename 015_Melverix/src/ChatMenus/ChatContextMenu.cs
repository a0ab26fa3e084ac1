/*
 * Builds the session right-click menu lazily from a single placeholder item and caches it in a
 * static field, so every call after the first returns the same ContextMenuEx instance.
 */
using MenuDefinitions;
using Melverix.Linkup.Client.Core;

namespace ChatMenus
{
    internal class ChatContextMenu
    {
        private static ContextMenuEx sessionContextMenu;

        /// <summary>
        /// 会话的右键菜单
        /// </summary>
        public static ContextMenuEx GetChatMenu()
        {
            if (sessionContextMenu == null)
            {
                MenuItemCodonCollection mainMenuItemCodonCollection = new MenuItemCodonCollection();
                mainMenuItemCodonCollection.Add(MenuCommands.GetPlaceholderItem());

                sessionContextMenu = MenuItemCodonUnity.GetContextMenu(mainMenuItemCodonCollection);
            }
            return sessionContextMenu;
        }
    }
}
