/*
 * Validates a bound value as a number within Min and Max, both inclusive, returning a localized
 * message prefixed by Title's text on failure. Title is a StringDependencyObject, so the prefix
 * can come from a binding. Min and Max both default to 0, so until they are set only zero passes.
 */
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Melverix.Linkup.Client.Controls
{
    public class NumberRangeValidationRule : ValidationRule
    {
        #region - Properties -
        public double Min
        {
            get { return this.min; }
            set { this.min = value; }
        }
        public double Max
        {
            get { return this.max; }
            set { this.max = value; }
        }
        public StringDependencyObject Title { get => this.title; set => this.title = value; }


        private double min = 0;
        private double max = 0;
        private StringDependencyObject title = null;
        #endregion

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Empty when no Title is given, so the message then starts with a space.
            var title = string.Empty;
            if (this.title != null)
            {
                title = this.title.Value;
            }
            // A null or empty value fails with the same Invalid message as unparsable text.
            if (value == null || value.ToString() == string.Empty)
            {
                return new ValidationResult(false,
                    title + " " + ShellLanguage.Current.Controls_NumberRangeValidationRule_Invalid);
            }

            double num = 0;
            // Example with Min 1 and Max 10: "12" fails with the Maximum message ending in 10,
            // "0.5" fails with the Minimum message, and "5", "1" and "10" pass.
            if (Double.TryParse(value.ToString(), out num))
            {
                // Max is checked first, so if Min exceeds Max, a value above Max reports the
                // maximum.
                if (num > this.Max)
                {
                    return new ValidationResult(false,
                        title + " " + ShellLanguage.Current.Controls_NumberRangeValidationRule_Maximum + " " + this.Max.ToString());
                }
                if (num < this.Min)
                {
                    return new ValidationResult(false,
                        title + " " + ShellLanguage.Current.Controls_NumberRangeValidationRule_Minimum + " " + this.Min.ToString());
                }
            }
            else
            {
                return new ValidationResult(false,
                    title + " " + ShellLanguage.Current.Controls_NumberRangeValidationRule_Invalid);
            }
            return ValidationResult.ValidResult;
        }
    }
}
