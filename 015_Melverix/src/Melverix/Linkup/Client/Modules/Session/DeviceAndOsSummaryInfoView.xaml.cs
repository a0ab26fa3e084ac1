/*
 * Code-behind for a user control that only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    public partial class DeviceAndOsSummaryInfoView : UserControl
    {
        public DeviceAndOsSummaryInfoView()
        {
            InitializeComponent();
        }
    }
}
