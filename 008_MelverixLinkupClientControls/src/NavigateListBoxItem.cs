/*
 * Display entry with a name; the generic subclass adds a typed tag, and NavigateListBox matches
 * entries by that exact type argument.
 */
namespace Melverix.Linkup.Client.Controls
{
    public class NavigateListBoxItem
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
    public class NavigateListBoxItem<T> : NavigateListBoxItem
    {
        private T _tag;

        public T Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
