/*
 * Holds one string in a dependency property so it can be the target of a binding, as
 * NumberRangeValidationRule.Title uses it.
 */
using System.Windows;

namespace Melverix.Linkup.Client.Controls
{
    public class StringDependencyObject : DependencyObject
    {
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(string),
            typeof(StringDependencyObject));
    }
}
