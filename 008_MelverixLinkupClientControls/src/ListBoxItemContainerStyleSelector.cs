/*
 * Picks a ListBoxItem container style from the item's runtime type: titles get the title style,
 * splits the split style and anything else the normal style. In the designer it returns null, so
 * the default container style applies.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Controls
{
    public class ListBoxItemContainerStyleSelector : StyleSelector
    {

        private Style _normalNodeStyle;
        private Style _titleNodeStyle;
        private Style _splitNodeStyle;

        public Style NormalNodeStyle
        {
            get { return _normalNodeStyle; }
            set { _normalNodeStyle = value; }
        }

        public Style TitleNodeStyle
        {
            get { return _titleNodeStyle; }
            set { _titleNodeStyle = value; }
        }

        public Style SplitNodeStyle
        {
            get { return _splitNodeStyle; }
            set { _splitNodeStyle = value; }
        }

        public ListBoxItemContainerStyleSelector()
        {
        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (DesignerProperties.GetIsInDesignMode(container))
            {
                return null;
            }

            if (item is NavigateListBoxTitle)
            {
                return this.TitleNodeStyle;
            }
            else if (item is NavigateListBoxSplit)
            {
                return this.SplitNodeStyle;
            }
            else
            {
                // Covers NavigateListBoxItem and any other object; a style that was never assigned
                // is null here.
                return this.NormalNodeStyle;
            }
        }
    }
}
