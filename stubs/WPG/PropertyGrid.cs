// A small stand-in for the WPG library's PropertyGrid control, written for this project:
// 007's SynchronizeView.xaml places <wpg:PropertyGrid x:Name="propertyGrid"/> and nothing sets
// anything on it, so the control only has to exist and take its place in the layout.
using System.Windows.Controls;

namespace WPG
{
    public class PropertyGrid : Control
    {
    }
}
