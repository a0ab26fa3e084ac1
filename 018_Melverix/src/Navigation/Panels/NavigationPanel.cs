/*
 * A horizontal row of navigation elements that keeps its own list beside Children. FindElement
 * searches that list linearly by Name, returning the first match or null. GetElements returns a
 * copy, so callers can iterate it while elements are being added.
 */
using Melverix.Linkup.Client.Core;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Navigation.Panels
{
    internal class NavigationPanel : StackPanel
    {
        private List<UIElement> elements = new List<UIElement>();
        public string AuthorizeKey { get; set; } 
        public NavigationPanel()
        {
            Orientation = Orientation.Horizontal;
        }

        public void AddElement(UIElement element)
        {
            elements.Add(element);
            this.Children.Add(element);
        }


        public FrameworkElement FindElement(string name)
        {
            foreach (FrameworkElement element in elements)
            {
                if (element.Name == name)
                {
                    return element;
                }
            }            

            return null;
        }

        public List<UIElement> GetElements()
        {
            return elements.ToList();
        }
    }
}
