using System;
using System.Collections.Generic;
using System.Text;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// The DateTimer's keyboard editor. In the pattern 年 月 日 时 分 秒 stand for year, month,
    /// day, hour, minute and second (year four digits, the others two); any other character is
    /// written as it is. One field is selected at a time: Left/Right move the selection, Up/Down
    /// and the wheel step the field, digits type it.
    /// </summary>
    internal class DateTimerEditor
    {
        private const string FieldChars = "年月日时分秒";
        private readonly DateTimer dateTimer;
        private readonly string pattern;
        private readonly List<char> fields = new List<char>();
        private readonly List<int> starts = new List<int>();
        private int current;
        private string input = string.Empty;

        public DateTimerEditor(DateTimer dateTimer, string pattern)
        {
            this.dateTimer = dateTimer;
            this.pattern = pattern;
            this.Refresh();
        }

        /// <summary>
        /// The stored value is shown even while the box is unchecked, so checking it shows the
        /// value it will give.
        /// </summary>
        private DateTime Stored
        {
            get { return this.dateTimer.GetValue(DateTimer.ValueProperty) as DateTime? ?? this.dateTimer.CurrentValue; }
        }

        private static int Width(char field)
        {
            return field == '年' ? 4 : 2;
        }

        private static int Get(DateTime value, char field)
        {
            switch (field)
            {
                case '年': return value.Year;
                case '月': return value.Month;
                case '日': return value.Day;
                case '时': return value.Hour;
                case '分': return value.Minute;
                default: return value.Second;
            }
        }

        /// <summary>
        /// Writes the value into the text box by the pattern and selects the current field again.
        /// </summary>
        public void Refresh()
        {
            DateTime value = this.Stored;
            StringBuilder text = new StringBuilder();
            this.fields.Clear();
            this.starts.Clear();
            foreach (char c in this.pattern)
            {
                if (FieldChars.IndexOf(c) < 0)
                {
                    text.Append(c);
                    continue;
                }
                this.fields.Add(c);
                this.starts.Add(text.Length);
                text.Append(Get(value, c).ToString().PadLeft(Width(c), '0'));
            }
            this.dateTimer.textBox.Text = text.ToString();
            this.Select(this.current);
        }

        /// <summary>
        /// Selects the field under the caret, or the nearest one to its left.
        /// </summary>
        public void SelectFieldAtCaret()
        {
            int caret = this.dateTimer.textBox.SelectionStart;
            int index = 0;
            for (int i = 0; i < this.starts.Count; i++)
            {
                if (this.starts[i] <= caret)
                {
                    index = i;
                }
            }
            this.Select(index);
        }

        public void Left()
        {
            if (this.current > 0)
            {
                this.Select(this.current - 1);
            }
        }

        public void Right()
        {
            if (this.current + 1 < this.fields.Count)
            {
                this.Select(this.current + 1);
            }
        }

        /// <summary>
        /// Typed digits build the number of the selected field, which is set as soon as it is
        /// valid for it; after a full-width number, or a digit that would make it invalid, typing
        /// starts a new number.
        /// </summary>
        public void TypeDigit(int digit)
        {
            if (this.fields.Count == 0)
            {
                return;
            }
            char field = this.fields[this.current];
            string typed = this.input.Length >= Width(field) ? digit.ToString() : this.input + digit;
            if (!this.IsValid(field, int.Parse(typed)))
            {
                typed = digit.ToString();
            }
            this.input = typed;
            if (this.IsValid(field, int.Parse(typed)))
            {
                this.Change(field, int.Parse(typed), false);
            }
        }

        /// <summary>
        /// With step true the value is added to the selected field, which wraps within its own
        /// range without carrying into the next field; with step false it replaces the field.
        /// </summary>
        public void ChangeField(int value, bool step)
        {
            if (this.fields.Count == 0)
            {
                return;
            }
            this.input = string.Empty;
            this.Change(this.fields[this.current], value, step);
        }

        private bool IsValid(char field, int number)
        {
            DateTime value = this.Stored;
            switch (field)
            {
                case '年': return number >= 1 && number <= 9999;
                case '月': return number >= 1 && number <= 12;
                case '日': return number >= 1 && number <= DateTime.DaysInMonth(value.Year, value.Month);
                case '时': return number <= 23;
                default: return number <= 59;
            }
        }

        private void Change(char field, int number, bool step)
        {
            DateTime value = this.Stored;
            int[] parts = { value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second };
            int[] min = { 1, 1, 1, 0, 0, 0 };
            int[] max = { 9999, 12, DateTime.DaysInMonth(value.Year, value.Month), 23, 59, 59 };
            int i = FieldChars.IndexOf(field);
            parts[i] = step ? parts[i] + number : number;
            if (parts[i] > max[i])
            {
                parts[i] = min[i];
            }
            if (parts[i] < min[i])
            {
                parts[i] = max[i];
            }
            // A day past the end of the new month falls back to its last day.
            parts[2] = Math.Min(parts[2], DateTime.DaysInMonth(parts[0], parts[1]));
            this.dateTimer.Value = new DateTime(parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
            this.Refresh();
        }

        private void Select(int index)
        {
            if (index >= this.fields.Count)
            {
                return;
            }
            if (index != this.current)
            {
                this.input = string.Empty;
            }
            this.current = index;
            this.dateTimer.textBox.Select(this.starts[index], Width(this.fields[index]));
        }
    }
}
