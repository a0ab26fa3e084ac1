/*
 * Code-behind for a WPF user control whose content is defined in XAML and loaded by
 * InitializeComponent when the control is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// Interaction logic for WorkingLoopAnimation.xaml
    /// </summary>
    public partial class WorkingLoopAnimation : UserControl
    {
        public WorkingLoopAnimation()
        {
            InitializeComponent();
        }

        private void Canvas_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
