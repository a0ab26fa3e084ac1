/*
 * Provides a date-time field built from a checkbox, a read-only text box and a drop-down glyph,
 * laid out by a template parsed from a XAML string in the constructor. Keyboard, mouse-wheel and
 * focus events are passed to a DateTimerEditor. The editor is rebuilt from FormatPattern whenever
 * Format or CustomFormat changes, and refreshed when Value changes. The checkbox gates the value:
 * while it is unchecked the text box is disabled and Value reads as null. A calendar in a popup
 * replaces the date part and keeps the current time.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace Melverix.Linkup.Client.Controls
{
    [DefaultBindingProperty("Value")]
    public class DateTimer : Control
    {
        private CheckBox? checkBox;
        internal TextBox? textBox;
        private TextBlock? dropDownTextBlock;
        private Popup? popup;
        private Calendar? calendar;
        /// <summary>
        /// Rebuilt in the constructor and on every Format or CustomFormat assignment, so it works
        /// with the current pattern.
        /// </summary>
        private DateTimerEditor editor;
        private string? customFormat;
        private string defaultFormat = "年/月/日 时:分:秒";
        private DateTimePickerFormat format;
        /// <summary>
        /// Binds two-way by default and pushes to the source on each change. The DateTime.Now
        /// default is evaluated once, when the type initializes, so every instance starts from that
        /// same moment.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime?), typeof(DateTimer), new FrameworkPropertyMetadata(DateTime.Now, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnValueChanged), new CoerceValueCallback(CoerceValue), true, UpdateSourceTrigger.PropertyChanged));

        /// <summary>
        /// Reads and writes the template part's visibility. Hiding the box also checks it, so the
        /// value stays active when the user cannot toggle it.
        /// </summary>
        [Category("DateTimer")]
        public bool ShowCheckBox
        {
            get
            {
                return checkBox.Visibility == Visibility.Visible;
            }
            set
            {
                if (value == true)
                {
                    checkBox.Visibility = Visibility.Visible;
                }
                else
                {
                    checkBox.Visibility = Visibility.Collapsed;
                    this.Checked = true;
                }
            }
        }

        [Category("DateTimer")]
        public bool ShowDropDown
        {
            get
            {
                return dropDownTextBlock.Visibility == Visibility.Visible;
            }
            set
            {
                if (value == true)
                {
                    dropDownTextBlock.Visibility = Visibility.Visible;
                }
                else
                {
                    dropDownTextBlock.Visibility = Visibility.Collapsed;
                }
            }
        }

        [Category("DateTimer")]
        public bool Checked
        {
            get
            {
                return checkBox.IsChecked ?? false;
            }
            set
            {
                checkBox.IsChecked = value;
            }
        }

        /// <summary>
        /// Chooses the pattern given to the editor. Long yields the date-only pattern and Time the
        /// time-only one. Custom yields CustomFormat when it is non-empty. Short falls through to
        /// the full date-and-time pattern at the end, and any other value, or Custom with an empty
        /// CustomFormat, gets defaultFormat.
        /// </summary>
        [Category("DateTimer")]
        private string FormatPattern
        {
            get
            {
                DateTimePickerFormat format = this.Format;
                if (format != DateTimePickerFormat.Long)
                {
                    if (format != DateTimePickerFormat.Short)
                    {
                        if (format != DateTimePickerFormat.Time)
                        {
                            if (format == DateTimePickerFormat.Custom && !string.IsNullOrEmpty(this.CustomFormat))
                            {
                                return this.CustomFormat;
                            }
                            return defaultFormat;
                        }
                        return "时:分:秒";
                    }
                }
                else
                {
                    return "年/月/日";
                }

                return "年/月/日 时:分:秒";
            }
        }

        [Category("DateTimer")]
        public string CustomFormat
        {
            get
            {
                return this.customFormat;
            }
            set
            {
                this.customFormat = value;
                this.editor = new DateTimerEditor(this, this.FormatPattern);
            }
        }

        [Category("DateTimer")]
        public DateTimePickerFormat Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
                this.editor = new DateTimerEditor(this, this.FormatPattern);
            }
        }

        /// <summary>
        /// Returns null while unchecked whatever is stored, so bindings and CurrentValue see no
        /// date until the box is checked.
        /// </summary>
        [Category("DateTimer")]
        public DateTime? Value
        {
            get
            {
                if (this.Checked == false)
                {
                    return default;
                }

                return (DateTime?)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DateTimer).editor.Refresh();
        }

        /// <summary>
        /// Passes the value through unchanged.
        /// </summary>
        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            return baseValue;
        }

        /// <summary>
        /// Non-null view of Value for the editor and ToString; an unchecked control reads as
        /// DateTime.MinValue.
        /// </summary>
        internal DateTime CurrentValue
        {
            get
            {
                return this.Value ?? DateTime.MinValue;
            }
        }

        internal TextBox TextBox => this.textBox;

        internal DateTime GetDateTime() => this.CurrentValue;

        /// <summary>
        /// The template is built first so the parts exist before the editor is created from the
        /// current pattern.
        /// </summary>
        public DateTimer()
        {
            this.InitializeTemplate();
            this.editor = new DateTimerEditor(this, this.FormatPattern);
        }

        /// <summary>
        /// ApplyTemplate is called right after the template is assigned, so FindName can locate the
        /// named parts in this control. The text box is read-only, with an arrow cursor, no drag
        /// and no context menu, so every edit goes through the editor via the key and mouse
        /// handlers. It starts enabled only if the checkbox is checked.
        /// </summary>
        private void InitializeTemplate()
        {
            ControlTemplate template = this.CreateTemplate();
            this.Template = template;
            this.ApplyTemplate();
            this.checkBox = (CheckBox)template.FindName("PART_CheckBox", this);
            this.textBox = (TextBox)template.FindName("PART_TextBox", this);
            this.dropDownTextBlock = (TextBlock)template.FindName("PART_TextBlock", this);
            this.calendar = new Calendar();
            this.popup = new Popup();
            this.popup.PlacementTarget = this.textBox;
            this.popup.Placement = PlacementMode.Bottom;
            this.popup.Child = this.calendar;
            this.checkBox.Checked += CheckBoxCheckedChanged;
            this.checkBox.Unchecked += CheckBoxCheckedChanged;
            this.MouseWheel += DateTimerMouseWheel;
            this.Focusable = false;
            this.textBox.Cursor = Cursors.Arrow;
            this.textBox.AllowDrop = false;
            this.textBox.GotFocus += TextBoxGotFocus;
            this.textBox.PreviewMouseUp += TextBoxPreviewMouseUp;
            this.textBox.PreviewKeyDown += TextBoxPreviewKeyDown;
            this.textBox.ContextMenu = null;
            this.textBox.IsEnabled = this.Checked;
            this.textBox.IsReadOnly = true;
            this.textBox.IsReadOnlyCaretVisible = false;
            this.dropDownTextBlock.MouseLeftButtonDown += DropDownMouseLeftButtonDown;
            this.calendar.SelectedDatesChanged += CalendarSelectedDatesChanged;
        }

        private void DropDownMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.popup.IsOpen = !this.popup.IsOpen;
        }

        private void CheckBoxCheckedChanged(object sender, RoutedEventArgs e)
        {
            this.textBox.IsEnabled = this.Checked;
        }

        /// <summary>
        /// A negative delta (wheel down) steps the selected field by -1; any other delta, zero
        /// included, steps it by +1.
        /// </summary>
        private void DateTimerMouseWheel(object sender, MouseWheelEventArgs e)
        {
            this.editor.ChangeField(e.Delta < 0 ? - 1 : 1, true);
        }

        /// <summary>
        /// Focus and mouse-up both let the editor pick the field at the caret.
        /// </summary>
        private void TextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            this.editor.SelectFieldAtCaret();
        }

        private void TextBoxPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            this.editor.SelectFieldAtCaret();
        }

        /// <summary>
        /// Arrow keys move between fields or step them. A top-row digit key passes its digit to the
        /// editor, so D7 gives 7. Numeric keypad keys lie outside the D0 to D9 range and are not
        /// passed.
        /// </summary>
        private void TextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            byte keyCode = (byte)e.Key;
            if (e.Key == Key.Left)
            {
                this.editor.Left();
            }
            else if (e.Key == Key.Right)
            {
                this.editor.Right();
            }
            else if (e.Key == Key.Up)
            {
                this.editor.ChangeField(1, true);
            }
            else if (e.Key == Key.Down)
            {
                this.editor.ChangeField(-1, true);
            }

            if (keyCode >= (byte)Key.D0 && keyCode <= (byte)Key.D9)
            {
                this.editor.TypeDigit(keyCode - (byte)Key.D0);
            }

            // Every key except Tab is marked handled, so no key reaches the text box directly
            // while Tab still moves focus.
            if (e.Key != Key.Tab)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checking the box first makes CurrentValue read the stored value instead of
        /// DateTime.MinValue. The picked day is combined with the current time, so picking a day
        /// while the value holds 14:30:05 gives that day at 14:30:05.
        /// </summary>
        private void CalendarSelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            this.Checked = true;
            (((Calendar)sender).Parent as Popup).IsOpen = false;
            DateTime dateTime = (DateTime)e.AddedItems[0];
            this.Value = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, this.CurrentValue.Hour, this.CurrentValue.Minute, this.CurrentValue.Second);
            this.editor.Refresh();
        }

        /// <summary>
        /// Four columns: the checkbox, the text box taking the remaining width, an auto-sized
        /// column, and a fixed 16-unit column holding the drop-down glyph.
        /// </summary>
        private ControlTemplate CreateTemplate()
        {
            return (ControlTemplate)XamlReader.Parse("<ControlTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\">\r\n    <Grid>\r\n\t\t\t<Grid.ColumnDefinitions>\r\n\t\t\t\t<ColumnDefinition Width = \"Auto\" />\r\n\t\t\t\t<ColumnDefinition/>\r\n\t\t\t\t<ColumnDefinition Width = \"Auto\" />\r\n\t\t\t\t<ColumnDefinition Width = \"16\" />\r\n\t\t\t</Grid.ColumnDefinitions >\r\n\t\t\t<CheckBox x:Name = \"PART_CheckBox\" Height=\"15\" VerticalAlignment=\"Center\" />\r\n\t\t\t<TextBox x:Name = \"PART_TextBox\" BorderThickness=\"0\" Grid.Column=\"1\"/>\r\n\t\t\t<TextBlock x:Name = \"PART_TextBlock\" Text = \"▼\" FontFamily=\"Marlett\" Grid.Column=\"3\"/>\r\n\t\t\t</Grid >\r\n\t\t</ControlTemplate>");
        }

        /// <summary>
        /// Uses CurrentValue, so an unchecked control prints DateTime.MinValue.
        /// </summary>
        public override string ToString()
        {
            return this.CurrentValue.ToString();
        }
    }
}
