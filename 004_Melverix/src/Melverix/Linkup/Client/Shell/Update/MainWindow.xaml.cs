/*
 * Code-behind for an update window that takes its title from the shared configuration, keeps
 * itself hidden and starts the update check, which later ends the process.
 */
using System.IO.Compression;
using System.Windows;
using AppSettings;
using UpdateDownloader;

namespace Melverix.Linkup.Client.Shell.Update
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            this.Title = AppConfig.GetInstance().Title;
            this.Visibility = Visibility.Hidden;

            UpdateManager.GetInstance().CheckForUpdates();


        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
