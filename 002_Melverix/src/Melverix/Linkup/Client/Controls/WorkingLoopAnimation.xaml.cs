/*
 * Code-behind for a XAML user control. The constructor only loads the markup through
 * InitializeComponent, and the Loaded handler does nothing.
 */
namespace Melverix.Linkup.Client.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// WorkingLoopAnimation.xaml 的交互逻辑
    /// </summary>
    public partial class WorkingLoopAnimation : UserControl
    {
        public WorkingLoopAnimation()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
