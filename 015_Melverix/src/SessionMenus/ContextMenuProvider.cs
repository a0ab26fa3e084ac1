/*
 * Builds the status context menu with idle, busy and leave items once, then hands the same cached
 * instance to every caller.
 */
using Melverix.Linkup.Client.Languages;
using System.Windows;

namespace SessionMenus
{
    using Melverix.Linkup.Client.Core;
    using MenuDefinitions;

    class ContextMenuProvider
    { 
        static ContextMenuEx _TemplateMenu;

        public static ContextMenuEx CreateContextMenu()
        {
            // Built lazily on the first call and kept in a static field, so all callers share one
            // menu and see any change made to it.
            if(null == _TemplateMenu)
            {
                MenuItemCodonCollection codons = new MenuItemCodonCollection();
                codons.Add(MenuCommands.GetIdleStatusItem());
                codons.Add(MenuCommands.GetBusyStatusItem());
                codons.Add(MenuCommands.GetLeaveStatusItem());
                
                _TemplateMenu = MenuItemCodonUnity.GetContextMenu(codons);                
               
            }
            return _TemplateMenu;            
        }
    }
}
