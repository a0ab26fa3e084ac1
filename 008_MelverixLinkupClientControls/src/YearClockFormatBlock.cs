/*
 * Tracks one span of the DateTimer's text: its pattern, its current Start and Length, and the
 * digits typed into it. Render writes the current date into that span and passes the length change
 * on to later blocks. ChangeDateTime applies a typed value or a step to one date component and
 * wraps it into range.
 */
using System;
using System.Text;

namespace Melverix.Linkup.Client.Controls
{
    class YearClockFormatBlock
    {
        private YearClockFormat parent;
        string format;
        int start;
        int length;
        int maxInputLength;
        string input;

        internal string Format
        {
            get { return format; }
            set { format = value; }
        }
        internal int Start
        {
            get { return start; }
            set { start = value; }
        }
        internal int Length
        {
            get { return length; }
            set { length = value; }
        }
        /// <summary>
        /// Padding adds only leading zeros: "7" in a two-character block becomes "07" and parses as
        /// 7. AppendInput must run first.
        /// </summary>
        internal int GetInputValue()
        {
            return int.Parse(input.PadLeft(Length, '0'));
        }
        internal void AppendInput(int value)
        {
            // A full buffer starts over: with a limit of 4, typing 2, 0, 2, 4 gives "2024", and a
            // following 5 leaves "5".
            if (input != null && input.Length >= maxInputLength)
            {
                input = value.ToString();
                return;
            }
            input = $"{input}{value}";
        }
        public YearClockFormatBlock(YearClockFormat parent, string formatStr, int start)
        {
            this.parent = parent;
            this.parent.BlockChanged += Parent_BlockChanged;
            Format = formatStr;
            Start = start;
            Length = Format.Length;
            maxInputLength = GetMaxInputLength(Format);
        }

        /// <summary>
        /// Single letters allow two digits and "yyy" allows four. Any other pattern allows one
        /// digit per character.
        /// </summary>
        private int GetMaxInputLength(string t)
        {
            switch (t)
            {
                case "H":
                case "M":
                case "d":
                case "h":
                case "m":
                case "s":
                case "y":
                    return 2;
                case "yyy":
                    return 4;
            }
            return t.Length;
        }
        void Parent_BlockChanged(object sender, EventArgs e)
        {
            input = null;
        }
        internal DateTime ChangeDateTime(DateTime value, int v, bool increased)
        {
            // Typed values are ignored for the patterns IsEditable lists, but stepping still
            // changes them.
            if (!increased)
                if (!IsEditable())
                {
                    return value;
                }
            int year = value.Year;
            int month = value.Month;
            int day = value.Day;
            int hour = value.Hour;
            int minute = value.Minute;
            int second = value.Second;
            // Only the first matching component changes, tested from year down to seconds, so a
            // combined "yyyy-MM-dd" block always edits its year.
            if (Format.Contains("yyy"))
            {
                year = increased ? value.Year + v : v;
            }
            else if (Format.Contains("MM"))
            {
                month = increased ? value.Month + v : v;
            }
            else if (Format.Contains("dd"))
            {
                day = increased ? value.Day + v : v;
            }
            else if ((Format.Contains("HH") || Format.Contains("hh")))
            {
                hour = increased ? value.Hour + v : v;
            }
            else if (Format.Contains("mm"))
            {
                minute = increased ? value.Minute + v : v;
            }
            else if (Format.Contains("ss"))
            {
                second = increased ? value.Second + v : v;
            }
            else if (Format.Contains("tt"))//change am pm
            {
                // Moves the hour by 12 either way: 9 becomes 21 and 15 becomes 3.
                hour = hour < 12 ? hour + 12 : hour - 12;
            }

            // Wrapping happens once with no carry: month 13 becomes 1 with the year unchanged, and
            // a typed 0 becomes 12.
            if (year > 9999)
            {
                year = 1;
            }
            if (year < 1)
            {
                year = 9999;
            }
            if (month > 12)
            {
                month = 1;
            }
            if (month < 1)
            {
                month = 12;
            }
            // Days are checked against the wrapped year and month, so moving a 31st into a 30-day
            // month resets the day to 1.
            if (day > DateTime.DaysInMonth(year, month))
            {
                day = 1;
            }
            if (day < 1)
            {
                day = DateTime.DaysInMonth(year, month);
            }
            if (hour > 23)
            {
                hour = 0;
            }
            if (hour < 0)
            {
                hour = 23;
            }
            if (minute > 59)
            {
                minute = 0;
            }
            if (minute < 0)
            {
                minute = 59;
            }
            if (second > 59)
            {
                second = 0;
            }
            if (second < 0)
            {
                second = 59;
            }

            // Milliseconds are not carried over.
            return new DateTime(year, month, day, hour, minute, second);
        }

        private bool IsEditable()
        {
            switch (Format)
            {
                case "tt":
                case "E":
                case "星期E":
                case "E星期":
                case "H时":
                    return false;
            }
            return true;
        }
        public override string ToString()
        {
            return $"{Format},{Start}";
        }

        internal void Render(ref int pos, StringBuilder sb)
        {
            // pos is the total length change of the earlier blocks in this Refresh.
            Start = Start + pos;
            // The "," suffix is added and any trailing comma is trimmed; the rendered length
            // can differ from the pattern length.
            string newValue = parent.dateTimer.GetDateTime().ToString(Format + ",").TrimEnd(',');
            // The old Length is the span this block's text now takes. The comma suffix keeps a
            // one-letter pattern from being read as a standard format specifier.
            sb.Remove(Start, Length);
            sb.Insert(Start, newValue);
            // A "d" that renders as 15 grows by one character, so each later block shifts right by
            // one.
            pos += (newValue.Length - Length);
            Length = newValue.Length;
        }
    }
}
