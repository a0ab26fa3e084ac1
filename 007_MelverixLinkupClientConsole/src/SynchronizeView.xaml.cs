/*
 * Window that takes the session context service from ServiceUnity when it is constructed; its load
 * and grid selection handlers take no action.
 */
using System.Windows;
using System.Windows.Controls;
using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// SynchronizeView.xaml 的交互逻辑
    /// </summary>
    public partial class SynchronizeView : Window
    {
        SessionContextService sessionContextService = ServiceUnity.SessionService;

        public SynchronizeView()
        {
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) 
        {

        }

        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) 
        {

        }
    }
}
