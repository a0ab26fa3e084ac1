/*
 * Builds WPF context menus from menu item definitions, adding only the items whose authorization
 * key passes the local context check. A data object set on the menu flows down to every nested
 * item, so each click handler receives it. The menu and its items take their styles from
 * application resources keyed by the base WPF types. Data must be assigned after the items are
 * added, because only the items present at that moment receive it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 菜单项属性定义类
    /// </summary>
    public class MenuItemCodon
    {
        /// <summary>
        /// 获取或设置界面的标记，如果设置了该按钮才会显示
        /// </summary>
        public string AuthorizeKey { get; set; }
        /// <summary>
        /// 获取或设置标题
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// 获取或设置菜单项被单击时的事件
        /// </summary>
        public Action<object> Action { get; set; }
    }

    /// <summary>
    /// 菜单项属性定义类的集合类
    /// </summary>
    public class MenuItemCodonCollection : System.Collections.ObjectModel.Collection<MenuItemCodon>
    {
    }

    /// <summary>
    /// 菜单项属性定义类统一类
    /// </summary>
    public static class MenuItemCodonUnity
    {
        /// <summary>
        /// 获取上下文菜单
        /// </summary>
        public static ContextMenuEx GetContextMenu(MenuItemCodonCollection list)
        {
            var cm = new ContextMenuEx();
            // A null definition list gives an empty, styled menu rather than null.
            if (list == null)
            {
                return cm;
            }
            foreach (var kitem in list)
            {
                if (ServiceUnity.LocalContextService.CheckAuthorize(kitem.AuthorizeKey))
                {
                    var mi = new MenuItemEx
                    {
                        Header = kitem.Header
                    };
                    // The handler reads mi.Data at click time, not when the menu is built, so it
                    // sees whatever value the menu's Data was last set to.
                    mi.Click += (sender, e) =>
                    {
                        kitem.Action(mi.Data);
                    };
                    cm.Items.Add(mi);
                }
            }
            return cm;
        }
    }

    /// <summary>
    /// 上下文菜单类
    /// </summary>
    public class ContextMenuEx : ContextMenu
    {
        public object Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
                _Set_Data();
            }
        }
        object _Data;

        /// <summary>
        /// 初始化 <see cref="ContextMenuEx"/> 类的新实例
        /// </summary>
        public ContextMenuEx()
        {
            // Without a running application there are no resources to look up, so the default
            // style stays.
            if (Application.Current == null)
            {
                return;
            }
            Style = Application.Current.FindResource(typeof(ContextMenu)) as Style;
        }

        /// <summary>
        /// Copies the value to direct MenuItemEx children, and each of those passes it on to its
        /// own children through its Data setter, so one assignment reaches every nesting level.
        /// </summary>
        private void _Set_Data()
        {
            foreach (var item in Items)
            {
                if (item is MenuItemEx kitem)
                {
                    kitem.Data = _Data;
                }
            }
        }
    }

    /// <summary>
    /// 菜单项类
    /// </summary>
    public class MenuItemEx : MenuItem
    {
        public object Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
                _Set_Data();
            }
        }
        object _Data;

        public MenuItemEx() : base()
        {
            Style = Application.Current.FindResource(typeof(MenuItem)) as Style;
        }

        private void _Set_Data()
        {
            foreach (var item in Items)
            {
                if (item is MenuItemEx kitem)
                {
                    kitem.Data = _Data;
                }
            }
        }
    }

}
