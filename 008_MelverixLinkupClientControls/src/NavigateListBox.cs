/*
 * List box whose items are plain data objects: titles, tagged entries and split markers, each
 * styled by a selector built in the constructor from a style dictionary in this assembly.
 * GetSelectedTag and Select find entries by the NavigateListBoxItem<T> type argument and compare
 * tags by reference.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Controls
{
    public class NavigateListBox : ListBox
    {
        public NavigateListBox()
        {
            ResourceDictionary dic = new ResourceDictionary();
            dic.Source = new Uri("/Melverix.Linkup.Client.Controls;component/Styles/NavigateListBox.xaml", UriKind.Relative);
            ListBoxItemContainerStyleSelector selector = new ListBoxItemContainerStyleSelector();
            // A key missing from the dictionary, or holding a resource that is not a Style, leaves
            // that style null.
            selector.NormalNodeStyle = dic["Normal"] as Style;
            selector.TitleNodeStyle = dic["Title"] as Style;
            selector.SplitNodeStyle = dic["Split"] as Style;
            this.ItemContainerStyleSelector = selector;
        }
        public void AddTitle(NavigateListBoxTitle title)
        {
            this.Items.Add(title);
        }
        public void AddTitle(string name)
        {
            NavigateListBoxTitle title = new NavigateListBoxTitle();
            title.Name = name;
            this.AddTitle(title);
        }
        public void AddItem(NavigateListBoxItem item)
        {
            this.Items.Add(item);
        }
        public void AddItem<T>(string name, T tag) where T : class
        {
            NavigateListBoxItem<T> item = new NavigateListBoxItem<T>();
            item.Name = name;
            item.Tag = tag;
            this.AddItem(item);
        }
        public void AddSplit()
        {
            this.Items.Add(new NavigateListBoxSplit());
        }
        public T GetSelectedTag<T>() where T : class
        {
            if (this.SelectedItem == null)
            {
                return default(T);
            }
            // A title, a split or an entry made with a different type argument fails this cast, so
            // the result is null.
            NavigateListBoxItem<T> item = this.SelectedItem as NavigateListBoxItem<T>;
            if (item == null)
            {
                return default(T);
            }
            return item.Tag;
        }
        public void Select<T>(T tag) where T : class
        {
            foreach (var item in this.Items)
            {
                NavigateListBoxItem<T> targetItem = item as NavigateListBoxItem<T>;
                // With T constrained to class, == compares references, so an equal but distinct
                // tag object does not match.
                if (targetItem != null && targetItem.Tag == tag)
                {
                    // The container is null while not yet generated, for instance when virtualized
                    // off screen; then nothing is selected, yet the search still stops at the
                    // first matching tag.
                    ListBoxItem targetListBoxItem = this.ItemContainerGenerator.ContainerFromItem(targetItem) as ListBoxItem;
                    if (targetListBoxItem != null)
                    {
                        targetListBoxItem.IsSelected = true;
                    }
                    break;
                }
            }
        }
    }
}
