/*
 * Shows the WebSocket message names that ConsoleConfig.Instance holds as ignored and lets the user
 * remove the selected one. The list is read when the window loads and read again after each
 * removal.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// ConsoleIgnoreWebsocketMessageListView.xaml 的交互逻辑
    /// </summary>
    public partial class ConsoleIgnoreWebsocketMessageListView : Window
    {
        public ConsoleIgnoreWebsocketMessageListView()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            listBox.ItemsSource = ConsoleConfig.Instance.GetIgnoredSocketMessages();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the click does nothing.
            if (listBox.SelectedItem==null)
            {
                return;
            }
            var messageName = listBox.SelectedItem.ToString();
            ConsoleConfig.Instance.RemoveIgnoreSocketMessage(messageName);
            // Reassigning ItemsSource is the only way this window shows the removal.
            listBox.ItemsSource = ConsoleConfig.Instance.GetIgnoredSocketMessages();
        }
    }
}
