/*
 * Control whose only own property is a Fill brush with no default; setting DefaultStyleKey to its
 * own type makes WPF look up its default style and template under this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Controls
{
    public class LightCircle : Control
    {

        public static readonly DependencyProperty FillProperty =
             DependencyProperty.Register("Fill", typeof(Brush), typeof(LightCircle));

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }
        public LightCircle()
        {
            this.DefaultStyleKey = typeof(LightCircle);
        }
    }
}
