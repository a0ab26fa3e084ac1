/*
 * A WPF templated control that edits an integer through a text box and two repeat buttons.
 * OnApplyTemplate looks up the named template parts, and the private part property setters attach
 * the click, key and text handlers. Value is the shared state: the buttons step it within MinValue
 * and MaxValue, the text box writes each parsed edit into it, and its change callback rewrites the
 * text box. Key filtering limits typing to digits and a single decimal point. With AutoRevise on,
 * leaving the text box clamps out-of-range text to the bounds.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Melverix.Linkup.Client.Controls
{ 
    public class NumericalTextBox : Control
    {
        /// <summary>
        /// Backing fields for the template parts. They stay null until OnApplyTemplate finds a part
        /// of the right type.
        /// </summary>
        private RepeatButton _PART_RepeatButtonSub;
        private RepeatButton _PART_RepeatButtonAdd;
        private TextBox _PART_TextBoxInput;

        /// <summary>
        /// Swapping the part detaches the Click handler from the old button before attaching it to
        /// the new one, so reapplying a template leaves no handler on a discarded button.
        /// </summary>
        private RepeatButton PART_RepeatButtonSub
        {
            get
            {
                return _PART_RepeatButtonSub;
            }
            set
            {
                if (_PART_RepeatButtonSub != null)
                {
                    _PART_RepeatButtonSub.Click -= PART_RepeatButtonSub_Click;
                    _PART_RepeatButtonSub = null;
                }
                if (value != null)
                {
                    _PART_RepeatButtonSub = value;
                    _PART_RepeatButtonSub.Click += PART_RepeatButtonSub_Click;
                }
            }
        }
        private RepeatButton PART_RepeatButtonAdd
        {
            get
            {
                return _PART_RepeatButtonAdd;
            }
            set
            {
                if (_PART_RepeatButtonAdd != null)
                {
                    _PART_RepeatButtonAdd.Click -= PART_RepeatButtonAdd_Click;
                    _PART_RepeatButtonAdd = null;
                }
                if (value != null)
                {
                    _PART_RepeatButtonAdd = value;
                    _PART_RepeatButtonAdd.Click += PART_RepeatButtonAdd_Click;
                }
            }
        }
        /// <summary>
        /// Besides hooking the key, text and focus handlers, assigning a new text box seeds its
        /// Text from the current Value. This is needed because OnValueChanged only runs when Value
        /// later changes.
        /// </summary>
        private TextBox PART_TextBoxInput
        {
            get
            {
                return _PART_TextBoxInput;
            }
            set
            {
                if (_PART_TextBoxInput != null)
                {
                    _PART_TextBoxInput.KeyDown -= PART_TextBoxInput_KeyDown;
                    _PART_TextBoxInput.TextChanged -= PART_TextBoxInput_TextChanged;
                    _PART_TextBoxInput = null;
                }
                if (value != null)
                {
                    _PART_TextBoxInput = value;
                    _PART_TextBoxInput.KeyDown += PART_TextBoxInput_KeyDown;
                    _PART_TextBoxInput.TextChanged += PART_TextBoxInput_TextChanged;
                    _PART_TextBoxInput.LostFocus += PART_TextBoxInput_LostFocus;
                    _PART_TextBoxInput.Text = Value.ToString();
                }
            }
        }
        private Border PART_BorderContainer
        {
            get; set;
        }
        /// <summary>
        /// Backed by ValueProperty, so setting it to a different number runs OnValueChanged.
        /// Nothing here coerces it into the MinValue to MaxValue range; only the buttons and the
        /// focus-loss revision move it toward the bounds.
        /// </summary>
        public int Value
        {
            get
            {
                return (int)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }
        public int MaxValue
        {
            get
            {
                return (int)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }
        public int MinValue
        {
            get
            {
                return (int)GetValue(MinValueProperty); ;
            }
            set
            {
                SetValue(MinValueProperty, value);
            }
        }
        /// <summary>
        /// When false, PART_TextBoxInput_LostFocus returns at once and out-of-range text stays as
        /// typed. The default is true.
        /// </summary>
        public bool AutoRevise
        {
            get
            {
                return _AutoRevise;
            }
            set
            {
                _AutoRevise = value;

            }
        }

        private bool _AutoRevise =true;

        public NumericalTextBox()
        {
            //Xaml Style和代码Style联系起来
            DefaultStyleKey = typeof(NumericalTextBox);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each part is assigned through its property setter, which wires up its handlers. A
            // missing or mistyped part comes back null and stays unwired.
            PART_RepeatButtonSub = GetTemplateChild("PART_RepeatButtonSub") as RepeatButton;
            PART_RepeatButtonAdd = GetTemplateChild("PART_RepeatButtonAdd") as RepeatButton;
            PART_TextBoxInput = GetTemplateChild("PART_TextBoxInput") as TextBox;
            PART_BorderContainer = GetTemplateChild("PART_BorderContainer") as Border;
            if (PART_RepeatButtonSub == null || PART_RepeatButtonAdd == null || PART_TextBoxInput == null || PART_BorderContainer == null)
            {
                return;
            }
            // MaxLength is set only when all four parts were found, because the method returns
            // early if any part is missing.
            PART_TextBoxInput.MaxLength = 20;
        }

        /// <summary>
        /// Registered as the ValueProperty change callback, so it runs only when the stored value
        /// actually differs. Setting the text raises TextChanged, which parses the same number back
        /// into Value. Since that value is unchanged, the callback does not run again and the round
        /// trip ends.
        /// </summary>
        private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            //控件值变化时，改变文本框的值
            NumericalTextBox T = (NumericalTextBox)sender;
            T.RefreshValue(e.NewValue);
        }

        /// <summary>
        /// Returns quietly before the template is applied, when no text box exists yet.
        /// </summary>
        private void RefreshValue(object VALUE)
        {
            if (PART_TextBoxInput == null)
            {
                return;
            }
            if (VALUE == null)
            {
                return;
            }
            PART_TextBoxInput.Text = VALUE.ToString();
        }

        /// <summary>
        /// At or below MinValue the value is pinned to MinValue rather than stepped down. There is
        /// no MaxValue check here, so with MaxValue 1000 a Value of 1005 steps to 1004.
        /// </summary>
        private void PART_RepeatButtonSub_Click(object sender, RoutedEventArgs e)
        {
            if (Value <= MinValue)
            {
                Value = MinValue;
            }
            else
            {
                Value = Value - 1;
            }
        }

        /// <summary>
        /// At or above MaxValue the value is set to MaxValue. Below MinValue it jumps to MinValue,
        /// and otherwise it steps up by one. With MinValue 10 and Value 3, one click gives 10, not
        /// 4.
        /// </summary>
        private void PART_RepeatButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            if (Value >= MaxValue)
            {
                Value = MaxValue;
            }
            else
            {
                if (Value < MinValue)
                {
                    Value = MinValue;
                }
                else
                {
                    Value = Value + 1;
                }
            }
        }

        /// <summary>
        /// Runs on KeyDown of the text box, and marking the event handled suppresses the key. Two
        /// cases are rejected first: any key whose only modifier is Shift, and Alt+Space, which is
        /// reported as the system key Space.
        /// </summary>
        private void PART_TextBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Shift || e.SystemKey == Key.Space)
            {
                e.Handled = true;
                return;
            }
            if (sender is TextBox)
            {
                TextBox TB = sender as TextBox;
                //小数第一个位置无效
                if ((e.Key == Key.Decimal && TB.SelectionStart == 0) || (e.Key == Key.OemPeriod && TB.SelectionStart == 0))
                {
                    e.Handled = true;
                    return;
                }
                //有“.”则不允许
                if (TB.Text.Contains('.'))
                {
                    if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            // Number pad digits and both period keys are let through. Key.Decimal and OemPeriod
            // appear in both of these checks, so the order of the two checks does not change the
            // outcome.
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key == Key.Decimal || e.Key.ToString() == "OemPeriod")
            {
                e.Handled = false;
                return;
            }

            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || e.Key == Key.OemPeriod)
            {
                e.Handled = false;
                return;
            }


            // Every key not matched above is marked handled.
            e.Handled = true;
        }

        /// <summary>
        /// Every text change is pushed into Value. int.TryParse rejects empty text and text with a
        /// decimal point, so both set Value to 0. When Value was nonzero, that change runs
        /// OnValueChanged and the text is rewritten to "0". For example, with Value 12, typing "."
        /// makes "12.", Value becomes 0, and the text becomes "0".
        /// </summary>
        private void PART_TextBoxInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox TB = sender as TextBox;
            if (TB == null)
            {
                return;
            }
            int A = 0;
            if (int.TryParse(TB.Text, out A))
            {
                Value = A;
            }
            else
            {
                Value = 0;
            }
        }

        /// <summary>
        /// With AutoRevise on, clamps the text when focus leaves. With MaxValue 1000, the text
        /// "1500" becomes "1000", and the new text reaches Value through TextChanged. Both bounds
        /// are tested in turn, so if MaxValue is not above MinValue the MinValue text wins.
        /// </summary>
        private void PART_TextBoxInput_LostFocus(object sender, RoutedEventArgs e)
        {
            if(AutoRevise==false)
            {
                return;
            }
            TextBox TB = sender as TextBox;
            if (TB == null)
            {
                return;
            }
            string Text = TB.Text;
            double A = 0;
            if (double.TryParse(Text, out A))
            {
                if (A >= MaxValue)
                {
                    TB.Text = MaxValue.ToString();
                }
                if (A <= MinValue)
                {
                    TB.Text = MinValue.ToString();
                }
            }
            else
            {
                // Text that fails to parse is retried with all spaces removed, while empty text is
                // left as it is. An in-range result replaces the text, so "1 5" becomes "15".
                if (string.IsNullOrEmpty(Text))
                {
                    return;
                }
                Text = Text.Replace(" ", "");
                if (double.TryParse(Text, out A))
                {
                    if (A >= MaxValue)
                    {
                        TB.Text = MaxValue.ToString();
                        return;
                    }
                    if (A <= MinValue)
                    {
                        TB.Text = MinValue.ToString();
                        return;
                    }
                    TB.Text = Text;
                }

            }
        }

        /// <summary>
        /// Value defaults to 0. It is the only one of the three properties with a change callback.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(NumericalTextBox), new PropertyMetadata(0, OnValueChanged));

        /// <summary>
        /// The bounds default to 1000 and 0 and have no callbacks, so changing them does not
        /// re-clamp the current Value.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int), typeof(NumericalTextBox), new PropertyMetadata(1000));

        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(int), typeof(NumericalTextBox), new PropertyMetadata(0));
    }
}
