/*
 * Computes the nesting depth of a TreeViewItem and turns it into a left margin, so a template can
 * indent items by binding the item itself through the converter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System;

namespace Melverix.Linkup.Client.Controls
{
    public static class TreeViewItemExtensions
    {
        // Extension method
        public static int GetDepth(this TreeViewItem item)
        {
            // Counts how many TreeViewItem ancestors the item has by walking owning item containers,
            // or else logical parents, skipping any containers in between.
            TreeViewItem owner = ItemsControl.ItemsControlFromItemContainer(item) as TreeViewItem;
            if (owner != null)
                return GetDepth(owner) + 1;
            FrameworkElement element = item;
            while (element.Parent != null)
            {
                if (element.Parent is TreeViewItem)
                {
                    return GetDepth(element.Parent as TreeViewItem) + 1;
                }
                element = element.Parent as FrameworkElement;
            }

            return 0;
        }

    }

    /// <summary>
    /// A one-way converter whose left margin is Indent times GetDepth. With Indent 19, an item two
    /// levels below a root item gets a left margin of 38. Any value that is not a TreeViewItem
    /// gives a zero margin.
    /// </summary>
    public class TreeViewItemIndentConverter : IValueConverter
    {
        private double _Indent;

        public double Indent
        {
            get { return _Indent; }
            set { _Indent = value; }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as TreeViewItem;

            if (item == null)
                return new Thickness(0);

            return new Thickness(this.Indent * item.GetDepth(), 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Convert is supported, so a binding that writes back through this converter
            // throws.
            throw new NotSupportedException();
        }
    }
}
