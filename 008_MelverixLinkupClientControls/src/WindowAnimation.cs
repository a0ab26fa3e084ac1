using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// Fades a window in when it is made for it. Only a window that allows transparency (as
    /// CustomBorderWindow with HideDefaultBorder) can be faded.
    /// </summary>
    public class WindowAnimation
    {
        private readonly Window window;

        public WindowAnimation(Window window)
        {
            this.window = window;
            if (window.AllowsTransparency)
            {
                window.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(200)));
            }
        }
    }
}
