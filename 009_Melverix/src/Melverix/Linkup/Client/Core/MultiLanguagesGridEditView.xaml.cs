/*
 * Hosts the multi-language grid editor in a window with a localized title and OK text. Callers
 * pass JSON in with SetData, show the window, and then read the edited JSON back with GetData; OK
 * only closes the window.
 */
using System.Windows;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// MultiLanguagesGridEditView.xaml 的交互逻辑
    /// </summary>
    public partial class MultiLanguagesGridEditView : Window
    {
        public MultiLanguagesGridEditView()
        {
            InitializeComponent();
            this.Title = ShellLanguage.Current.Core_MultiLanguagesGridEditView_Title;
            btnOK.Content = ShellLanguage.Current.OK;
        }

        public void SetData(string jsonData)
        {
            editor.SetData(jsonData);
        }

        public string GetData()
        {
            return editor.GetData();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
