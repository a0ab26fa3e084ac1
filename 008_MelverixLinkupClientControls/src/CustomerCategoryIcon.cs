/*
 * Shows a colored swatch whose fill comes from a color string parsed by WPF's ColorConverter, and
 * collapses the control when the string is empty. The value can arrive before the template exists,
 * so OnApplyTemplate repaints from the stored value once the rectangle part is found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Melverix.Linkup.Client.Controls
{
    public class CustomerCategoryIcon : Control
    {
        public static readonly DependencyProperty ColorValueProperty = DependencyProperty.Register("ColorValue", typeof(string), typeof(CustomerCategoryIcon), new PropertyMetadata(string.Empty, OnColorValueChanged));

        private Rectangle? rectangle;

        public string ColorValue
        {
            get
            {
                return (string)GetValue(ColorValueProperty);
            }

            set
            {
                SetValue(ColorValueProperty, value);
            }
        }

        public CustomerCategoryIcon()
        {
            DefaultStyleKey = typeof(CustomerCategoryIcon);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.rectangle = GetTemplateChild("PART_Rectangle") as Rectangle;
            // With an empty value this skip leaves Visibility unchanged.
            if (!string.IsNullOrEmpty(ColorValue))
            {
                UpdateColor(ColorValue);
            }
        }

        private void UpdateColor(string color)
        {
            if (string.IsNullOrEmpty(color))
            {
                base.Visibility = Visibility.Collapsed;
                return;
            }

            // Before the template is applied the rectangle is null, so only visibility is set and
            // OnApplyTemplate paints later. An unparsable string clears the fill but leaves the
            // control visible.
            if (this.rectangle != null)
            {
                try
                {
                    this.rectangle.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
                }
                catch (FormatException)
                {
                    this.rectangle.Fill = null;
                }
            }
            base.Visibility = Visibility.Visible;
        }

        private static void OnColorValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CustomerCategoryIcon).UpdateColor((string)e.NewValue);
        }
    }
}
