/*
 * Splits a date-time format string into blocks, renders the DateTimer's value into its text box,
 * and keeps one block selected for keyboard editing. Typed digits, steps and caret moves act on
 * the current block, and each value change sets dateTimer.Value and then calls Refresh.
 * BlockChanged fires on block switches, stepped changes and focus loss, and each block clears its
 * typed digits when it fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Controls
{
    class YearClockFormat
    {
        internal DateTimer dateTimer;
        List<YearClockFormatBlock> blocks;
        string format;
        YearClockFormatBlock currentBlock;
        int currentIndex;
        public event EventHandler BlockChanged;
        /// <summary>
        /// Earlier entries claim text first, because FindBlocks zeroes each match; a later
        /// "HH:mm:ss" cannot match inside an already claimed "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        string[] blockFormats =
        {
            "yyyy年MM月dd日 H时mm分ss秒",   "yyyy年MM月dd日 HH时mm分ss秒", "yyyy年MM月dd日 星期E H时mm分ss秒", "yyyy年MM月dd日星期EH时mm分ss秒", "yyyy年MM月dd日", "yyyy年MM月d日", "yyyy年MM月e日", "yyyy年MM月dd日",  "yyyy年MM月dd日星期E",  "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm", "yyyy/MM/dd", "yyyy-MM-dd", "yyyyMMdd", "HH:mm:ss", "HHmmss", "HH:mm", "HHmm", "yyyy年MM月dd日 tt hh:mm:ss"

        };
        public YearClockFormat(DateTimer box, string format)
        {
            this.dateTimer = box;
            this.format = format;
            this.dateTimer.LostFocus += DateTimer_LostFocus;
            blocks = new List<YearClockFormatBlock>();
            Initialize();
        }
        void Initialize()
        {
            foreach (var itm in blockFormats)
            {
                blocks.AddRange(FindBlocks(itm));
            }
            // Refresh shifts each block by the length change of the blocks before it, so they must
            // be in text order. At least one pattern must occur in the format, or blocks[0]
            // throws.
            blocks = blocks.OrderBy(a => a.Start).ToList();
            currentBlock = blocks[0];
            Refresh();
        }
        internal void Refresh()
        {
            int pos = 0;
            // After the first call, format holds rendered text that already matches each block's
            // Start and Length, so later calls replace the text in place.
            var sb = new System.Text.StringBuilder(format);
            foreach (var itm in blocks)
            {
                itm.Render(ref pos, sb);
            }
            dateTimer.TextBox.Text = format = sb.ToString();
            Select(currentBlock);
        }
        List<YearClockFormatBlock> FindBlocks(string rangeFormat)
        {
            var ss = new List<YearClockFormatBlock>();
            int pos = -1;
            // Each search resumes one character past the last match, so every occurrence becomes
            // its own block.
            while ((pos = format.IndexOf(rangeFormat, ++pos)) > -1)
            {
                ss.Add(new YearClockFormatBlock(this, rangeFormat, pos));
            }
            //replace finded index with 0
            format = format.Replace(rangeFormat, 0.ToString().PadRight(rangeFormat.Length, '0'));
            return ss;
        }
        /// <summary>
        /// Digits build an absolute value: with "2" buffered, typing 5 passes 25 with v false.
        /// </summary>
        internal void InputNumber(int number)
        {
            currentBlock.AppendInput(number);
            ChangeValue(currentBlock.GetInputValue(), false);
        }
        /// <summary>
        /// A true v adds value as a step and then clears every typed buffer. A false v keeps the
        /// buffer, so more digits can follow.
        /// </summary>
        internal void ChangeValue(int value, bool v)
        {
            dateTimer.Value = currentBlock.ChangeDateTime(dateTimer.GetDateTime(), value, v);
            if (v)
            {
                OnBlockChanged();
            }
            Refresh();
        }
        internal void Right()
        {
            if (currentIndex + 1 < blocks.Count)
            {
                Select(currentIndex + 1);
            }
        }
        internal void Left()
        {
            if (currentIndex > 0)
            {
                Select(currentIndex - 1);
            }
        }
        private void DateTimer_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            OnBlockChanged();
        }
        protected virtual void OnBlockChanged()
        {
            EventHandler handler = this.BlockChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        internal void SelectBlockAtCaret()
        {
            foreach (var itm in blocks)
            {
                // The end test is inclusive, so a caret just after a block's last character still
                // selects it.
                if (itm.Start <= dateTimer.TextBox.SelectionStart && itm.Start + itm.Length >= dateTimer.TextBox.SelectionStart)
                {
                    Select(itm);
                    return;
                }
            }
            // For a caret in a gap, the last block starting before it is chosen, or the first
            // block if none does.
            YearClockFormatBlock block = blocks.Where(IsBeforeCaret).LastOrDefault();
            if (block == null)
            {
                Select(0);
                return;
            }
            Select(block);
        }
        private void Select(int blockIndex)
        {
            if (blocks.Count > blockIndex)
                Select(blocks[blockIndex]);
        }
        private void Select(YearClockFormatBlock block)
        {
            // Switching blocks drops half-typed digits. Reselecting the same block, as Refresh
            // does, keeps them.
            if (currentBlock != block)
            {
                OnBlockChanged();
            }
            currentIndex = blocks.IndexOf(block);
            currentBlock = block;
            dateTimer.TextBox.Select(block.Start, block.Length);
        }
        private bool IsBeforeCaret(YearClockFormatBlock a)
        {
            return a.Start < dateTimer.TextBox.SelectionStart;
        }
    }
}
