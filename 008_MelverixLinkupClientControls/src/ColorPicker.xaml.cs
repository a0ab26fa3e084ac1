/*
 * A color-picking control whose color buttons fire SelectColorCommand with a color string as
 * parameter. The command binding parses that string into CurrentColor, and the change callback
 * repaints ColorBorder with the new color. Clicking a color button also closes the popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// 应用程序调色板，用于快速选择一个预设颜色值
    /// </summary>
    public partial class ColorPicker : UserControl
    {
        /// <summary>
        /// Default Blue. The callback runs only on actual changes, so ColorBorder is painted only
        /// once CurrentColor is set to a different value.
        /// </summary>
        public static DependencyProperty CurrentColorProperty = DependencyProperty.Register("CurrentColor", typeof(Color), typeof(ColorPicker),
             new PropertyMetadata(Colors.Blue, OnCurrentColorChanged));

        /// <summary>
        /// 获取或设置当前颜色值
        /// </summary>
        public Color CurrentColor
        {
            get { return (Color)GetValue(CurrentColorProperty); }
            set { SetValue(CurrentColorProperty, value); }
        }

        public static RoutedUICommand SelectColorCommand = new RoutedUICommand("SelectColor", "SelectColor", typeof(ColorPicker));

        public ColorPicker()
        {
            this.InitializeComponent();
            // Binds the command on this control so that SelectColorCommand raised from inside it
            // reaches SelectColorCommand_Executed.
            this.CommandBindings.Add(new CommandBinding(SelectColorCommand, SelectColorCommand_Executed));
        }

        #region 属性更改事件处理

        /// <summary>
        /// 当选定颜色变化时发生
        /// </summary>
        private static void OnCurrentColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ColorPicker).OnSelectedColorChangedEvent();
        }

        private void OnSelectedColorChangedEvent()
        {
            // Uses a new SolidColorBrush on every change rather than changing an existing brush.
            this.ColorBorder.Background = new SolidColorBrush(this.CurrentColor);
        }

        #endregion

        /// <summary>
        /// 用户选中某个颜色
        /// </summary>
        void SelectColorCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Accepts any string ColorConverter can parse, such as "#FF0000" or "Red"; a string it
            // cannot parse makes this throw.
            this.CurrentColor = (Color)ColorConverter.ConvertFromString(e.Parameter.ToString());
        }

        /// <summary>
        /// 用户单击某种颜色后，折叠弹出窗口
        /// </summary>
        private void colorButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes the popup on any color click, before or alongside the command setting the
            // color.
            this.popup.IsOpen = false;
            e.Handled = false;//由于实现了command绑定，所以能继续路由
        }
    }
}
