using System.ComponentModel;

namespace Melverix.Linkup.Client.Languages
{
    /// <summary>
    /// The paging bar's texts (Controls_PagingBar_*) in the current language. The bar refreshes
    /// it with its paging arguments each time it is loaded.
    /// </summary>
    public class Messages : INotifyPropertyChanged
    {
        private object _args;

        public IShellLanguage Language
        {
            get { return ShellLanguage.Current; }
        }

        /// <summary>
        /// Raises a change of every property, so texts bound to it are read again in the language
        /// now current.
        /// </summary>
        public void Refresh(object args)
        {
            _args = args;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
